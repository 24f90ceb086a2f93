/*
 * Drives the transmitter firmware update dialog as a small state machine over UpdaterViewState.
 * Navigate records the state and swaps CurrentView for a new user control bound to this object.
 * The WindowLoaded command then does the work for that state: scanning serial ports for the
 * transmitter, reading firmware versions, starting the update or showing the log. Choosing
 * firmware from the disk list or from a file dialog sets the service's FirmwareLocation and moves
 * to Progress. UpdateService reports back through UpdateEvent, and Service_UpdateEvent turns those
 * events into step text, progress values and a log before switching to Done or Failed.
 */
using Common;
using Common.Enumerations;
using Common.Interfaces;
using Dialog20Updater.Connection;
using Dialog20Updater.Model;
using Dialog20Updater.Properties;
using Dialog20Updater.Service;
using Dialog20Updater.View;
using Dialog20Updater.View.UserControl;
using ProductUpdateViewer.ViewModel;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;
using System.Windows.Input;
using Timer = System.Timers.Timer;

namespace Dialog20Updater.ViewModel
{
    /// <summary>
    /// Serves as the DataContext of every view it creates, so all of those views bind to the same
    /// properties below.
    /// </summary>
    public class Dialog20UpdateTransmitter : Model.ModelBase, IDialogVM
    {
        #region Private fields

        private FrameworkElement _currentView;
        /// <summary>
        /// Holds the state last passed to Navigate. WindowLoaded switches on it, so it must be set
        /// before the new view loads.
        /// </summary>
        private UpdaterViewState _currentState;
        /// <summary>
        /// Created once in the constructor and shared by every step. It carries the probed port
        /// (UpdatePort) and the chosen firmware path (FirmwareLocation) from one state to the next.
        /// </summary>
        private UpdateService _hubService;
        /// <summary>
        /// Created anew on each UpdateStart event and appended to by later events; it stays null
        /// until the first update starts.
        /// </summary>
        private StringBuilder _log;
        /// <summary>
        /// Budget for the port scan, in the timer's millisecond units; the scan is cancelled when
        /// FindingDeviceTimeSpent reaches exactly this value.
        /// </summary>
        private const double TIMEOUT = 15000;
        /// <summary>
        /// Set by RecoverNavigate and never cleared here. While it is true, the version chooser
        /// skips reading the firmware on the device.
        /// </summary>
        private bool _recover = false;
        /// <summary>
        /// Checked by the port scan alongside privateCancel and passed to Task.Run. Cancelling it
        /// makes FindD20Transmitter return null rather than string.Empty.
        /// </summary>
        private CancellationTokenSource _masterToken = new CancellationTokenSource();
        private long _progressBar;
        /// <summary>
        /// Starts at 100 so that ProgressPercentage has a non-zero divisor before FirmwareLoaded
        /// supplies the real total.
        /// </summary>
        private long _progressMax = 100;
        private bool _isIndeterminate = false;
        private string _hubVersion;
        private List<TransmitterFirmware> _firmwareOnDisk;
        private string _installLog;
        private Visibility _showInstallLogBtn = Visibility.Collapsed;
        private bool _transmitterNotDetected;
        private double _findingDeviceTimeSpent;
        private bool _transmitterInRecoveryMode;
        private string _updatingStep;
        private Visibility _showRetry = Visibility.Collapsed;

        #endregion

        #region properties

        /// <summary>
        /// Lists downloadable transmitter firmware; each completed download re-reads FirmwareOnDisk
        /// through WebFileDownload_WebFileLoad.
        /// </summary>
        public WebFileListVM WebFilesListing { get; private set; }

        /// <summary>
        /// The payload is ignored. The whole list is reloaded from disk so the chooser sees the
        /// newly downloaded file.
        /// </summary>
        void WebFileDownload_WebFileLoad(object payload)
        {
            FirmwareOnDisk = this._hubService.ReadFirmwareFromDisk();
        }

        public string InstallLog
        {
            get { return _installLog; }
            set
            {
                _installLog = value;
                RaisePropertyChanged("InstallLog");
            }
        }

        public List<TransmitterFirmware> FirmwareOnDisk
        {
            get { return _firmwareOnDisk; }
            set
            {
                _firmwareOnDisk = value;
                RaisePropertyChanged("FirmwareOnDisk");
            }
        }

        public string HubVersion
        {
            get { return _hubVersion; }
            set
            {
                _hubVersion = value;
                RaisePropertyChanged("HubVersion");
            }
        }

        /// <summary>
        /// Backed by _showInstallLogBtn and made Visible only when the Failed state loads.
        /// </summary>
        public Visibility ShowSaveLogBtn
        {
            get { return _showInstallLogBtn; }
            set
            {
                _showInstallLogBtn = value;
                RaisePropertyChanged("ShowSaveLogBtn");
            }
        }

        public bool IsIndeterminate
        {
            get
            {
                return _isIndeterminate;
            }
            set
            {
                _isIndeterminate = value;
                RaisePropertyChanged("IsIndeterminate");
            }
        }

        public long ProgressMax
        {
            get
            {
                return _progressMax;
            }
            set
            {
                _progressMax = value;
                RaisePropertyChanged("ProgressMax");
            }
        }

        /// <summary>
        /// Setting this does not refresh ProgressPercentage, so callers raise that property
        /// themselves, as Service_UpdateEvent does.
        /// </summary>
        public long ProgressBar
        {
            get
            {
                return _progressBar;
            }
            set
            {
                _progressBar = value;
                RaisePropertyChanged("ProgressBar");
            }
        }

        /// <summary>
        /// Integer percentage that truncates: ProgressBar 1000 of ProgressMax 3000 gives 100000 /
        /// 3000 = 33, shown as "33 %". It is empty while indeterminate; otherwise ProgressMax must
        /// be non-zero, because long division by zero throws.
        /// </summary>
        public string ProgressPercentage
        {
            get => IsIndeterminate ? string.Empty : $"{(ProgressBar * 100) / ProgressMax} %";            
        }

        public FrameworkElement CurrentView
        {
            get
            {
                return _currentView;
            }
            set
            {
                _currentView = value;
                RaisePropertyChanged("CurrentView");
            }
        }

        /// <summary>
        /// Stays empty until a port is being probed. It has no setter, so the scan raises it each
        /// time it changes UpdatePort.
        /// </summary>
        public string FoundConnectionMessage
        {
            get
            {
                return this._hubService.UpdatePort == null ?
                    string.Empty :
                    string.Format(Resources.FoundConnectionMessage, this._hubService.UpdatePort);
            }
        }

        public bool TransmitterNotDetected
        {
            get
            {
                return _transmitterNotDetected;
            }
            set
            {
                _transmitterNotDetected = value;
                RaisePropertyChanged("TransmitterNotDetected");
            }
        }

        /// <summary>
        /// Exposes TIMEOUT so a view can show FindingDeviceTimeSpent against it.
        /// </summary>
        public double FindingDeviceTimeOut { get { return TIMEOUT; } }

        /// <summary>
        /// Reset to 0 at the start of each scan and raised by the timer interval, 10, on each tick.
        /// </summary>
        public double FindingDeviceTimeSpent { 
            get
            {
                return _findingDeviceTimeSpent;
            }
            set
            {
                _findingDeviceTimeSpent = value;
                RaisePropertyChanged("FindingDeviceTimeSpent");
            }
        }

        /// <summary>
        /// Set to false before each ping of the registry-matched port, and to true when that ping
        /// fails.
        /// </summary>
        public bool TransmitterInRecoveryMode
        {
            get
            {
                return _transmitterInRecoveryMode;
            }
            set
            {
                _transmitterInRecoveryMode = value;
                RaisePropertyChanged("TransmitterInRecoveryMode");
            }
        }

        public string UpdatingStep
        {
            get
            {
                return _updatingStep;
            }
            set
            {
                _updatingStep = value;
                RaisePropertyChanged("UpdatingStep");
            }
        }

        /// <summary>
        /// Visible only after the NotFound view loads; Retry and RecoverNavigate hide it again.
        /// </summary>
        public Visibility ShowRetry
        {
            get => _showRetry;
            set
            {
                _showRetry = value;
                RaisePropertyChanged("ShowRetry");
            }
        }

        #endregion


        #region contructors

        /// <summary>
        /// OnOK removes both subscriptions made here.
        /// </summary>
        public Dialog20UpdateTransmitter()
        {
            _hubService = new UpdateService();
            _hubService.UpdateEvent += Service_UpdateEvent;
            WebFilesListing = new WebFileListVM("transmitter", EActiveProduct.Transmitter);
            WebFilesListing.WebFileDownload += WebFileDownload_WebFileLoad;
        }

        #endregion

        #region ICommands

        /// <summary>
        /// Each read builds a new command. It first clears all connections held by
        /// Connection.Manager, then runs the work for whichever state Navigate last set.
        /// </summary>
        public ICommand WindowLoaded
        {
            get { return new RelayCommand(async _ =>
            {
                Connection.Connection.Manager.RemoveAll();

                switch (_currentState)
                {
                    case UpdaterViewState.Finding:

                        // Clearing the port first keeps FoundConnectionMessage empty until the
                        // scan probes a port.
                        _hubService.UpdatePort = null;

                        // Three outcomes: null when an exception other than the timeout stopped
                        // the scan, in which case the view stays as it is; string.Empty when the
                        // timeout cancelled it; otherwise the port that answered the ping.
                        string deviceFound = await FindD20Transmitter();

                        if(deviceFound == null)
                        {
                            return;
                        }
                        else if (deviceFound == string.Empty)
                        {
                            Navigate(UpdaterViewState.NotFound);
                        }
                        else
                        {
                            await Task.Delay(1000);

                            Navigate(UpdaterViewState.VersionChooser);
                        }

                        break;

                    case UpdaterViewState.NotFound:

                        ShowRetry = Visibility.Visible;
                        break;

                    case UpdaterViewState.VersionChooser:

                        // Re-read each time the chooser loads, so the list matches the folder's
                        // current contents.
                        FirmwareOnDisk = _hubService.ReadFirmwareFromDisk();

                        // In recovery the device is not queried, and HubVersion shows a
                        // not-available message instead.
                        if (!_recover)
                        {
                            TransmitterFirmware generatedVersion = _hubService.ReadFirmwareOnDevice();

                            // A null result and a null version string both count as not detected.
                            if (generatedVersion == null || generatedVersion.HubFirmwareVersion == null)
                            {
                                TransmitterNotDetected = true;
                                HubVersion = Resources.UnableToDetectTransmitterMessage;
                            }
                            else
                            {
                                TransmitterNotDetected = false;
                                HubVersion = generatedVersion.HubFirmwareVersion;
                            }
                        }
                        else
                        {
                            HubVersion = Resources.FirmwareNotAvailable;
                        }

                        break;

                    case UpdaterViewState.Progress:

                        // Uses the FirmwareLocation set before navigating here. Progress and the
                        // final switch to Done or Failed arrive through UpdateEvent.
                        _hubService.Update();

                        break;

                    case UpdaterViewState.Failed:

                        // The update events filled _log, so this state is only valid after
                        // UpdateStart.
                        InstallLog = _log.ToString();
                        ShowSaveLogBtn = Visibility.Visible;

                        break;

                    case UpdaterViewState.Done:
                        
                        try
                        {
                            // Brings the dialog window to the front. If there is no such window,
                            // First throws, and that and any other error are swallowed.
                            Application.Current.Windows.OfType<View.Dialog20UpdateTransmitter>().First().Activate();
                        }
                        catch (Exception) { }
                        break;

                    default:

                        // Any state without its own case starts over at Finding.
                        Navigate(UpdaterViewState.Finding);

                        break;
                }

            });
            }
        }

        public ICommand SaveInstallLog
        {
            get
            {
                return new RelayCommand(_ =>
                    {
                        // Hands the text shown in the Failed view to the service for saving.
                        _hubService.SaveInstallLog(InstallLog);
                    });
            }
        }

        /// <summary>
        /// Detaches both event handlers so the service and the web listing stop calling into this
        /// object; it always returns true.
        /// </summary>
        public bool OnOK()
        {
            if(_hubService != null)
            {
                _hubService.UpdateEvent -= Service_UpdateEvent;
            }

            WebFilesListing.WebFileDownload -= WebFileDownload_WebFileLoad;

            return true;
        }

        #endregion

        /// <summary>
        /// Runs on each 10 ms tick. The equality test works because adding 10 to a double stays
        /// exact, so the total hits 15000 on the 1500th tick and cancels the scan once.
        /// </summary>
        private void OnFindingDeviceTimerEvent(object source, ElapsedEventArgs e)
        {
            FindingDeviceTimeSpent += ((Timer)source).Interval;

            if(FindingDeviceTimeSpent == TIMEOUT)
            {
                privateCancel?.Cancel();
            }
        }

        /// <summary>
        /// Per-scan token, replaced on each FindD20Transmitter call. Only the timer cancels it,
        /// which is how the catch block tells a timeout from other failures.
        /// </summary>
        private CancellationTokenSource privateCancel;

        /// <summary>
        /// Loops over all serial ports until one passes the ping or a token is cancelled,
        /// re-reading the port list after each full pass. Only a port equal to
        /// RegistryLookup.FindPort() is pinged. Each port gets two attempts with a 500 ms wait
        /// after each, so ports that don't match still cost about a second.
        /// </summary>
        private async Task<string> FindD20Transmitter()
        {
            privateCancel = new CancellationTokenSource();
            FindingDeviceTimeSpent = 0;

            // Constructed with TIMEOUT but then set to a 10 ms interval; the accumulated total,
            // not this interval, bounds the scan.
            Timer findingDeviceTimer = new Timer(TIMEOUT);

            findingDeviceTimer.Elapsed += OnFindingDeviceTimerEvent;
            findingDeviceTimer.Interval = 10;
            findingDeviceTimer.Start();

            try
            {

                return await Task.Run(async () =>
                {
                    string[] portNames;

                    while (true)
                    {
                        portNames = SerialPort.GetPortNames();

                        // These cancellation checks sit outside the inner try, so the
                        // OperationCanceledException they throw escapes to the outer catch instead
                        // of being swallowed.
                        this._masterToken.Token.ThrowIfCancellationRequested();
                        privateCancel.Token.ThrowIfCancellationRequested();

                        foreach (var port in portNames)
                        {

                            this._hubService.UpdatePort = port;
                            // FoundConnectionMessage has no setter, so its change is announced by
                            // hand.
                            RaisePropertyChanged("FoundConnectionMessage");

                            privateCancel.Token.ThrowIfCancellationRequested();
                            this._masterToken.Token.ThrowIfCancellationRequested();
                            int retry = 2;

                            while (retry > 0)
                            {
                                privateCancel.Token.ThrowIfCancellationRequested();
                                this._masterToken.Token.ThrowIfCancellationRequested();
                                
                                try
                                {

                                    // Any exception from the registry lookup or the ping is
                                    // swallowed and counts as a failed attempt.
                                    if (port == Dialog20Updater.Connection.RegistryLookup.FindPort())
                                    {
                                        TransmitterInRecoveryMode = false;

                                        if (PingTransmiter(port))
                                        {

                                            // Stopping the timer here keeps the timeout from
                                            // cancelling after a port has been found.
                                            findingDeviceTimer.Stop();
                                            return port;
                                            
                                        }
                                        else
                                        {
                                            TransmitterInRecoveryMode = true;
                                        }
                                    }
                                }
                                catch (TaskCanceledException t) 
                                {
                                    // A TaskCanceledException from the attempt adds 500 ms to the
                                    // usual wait.
                                    Console.WriteLine(t.Message);
                                    await Task.Delay(500);
                                }
                                catch { }

                                await Task.Delay(500);

                                retry--;
                                
                            }

                        }

                    }

                }, this._masterToken.Token);

            }
            catch
            {
                // Reached on cancellation or any other exception. string.Empty means the timeout
                // fired, and null means something else ended the scan.
                findingDeviceTimer.Stop();

                return privateCancel.IsCancellationRequested ? string.Empty : null;
            }
        }

        private bool PingTransmiter(string port)
        {
            // True when the service reports a live device on the port.
            return this._hubService.CheckIfDeviceIsAlive(port);
        }

        public ICommand RecoverNavigate
        {
            get
            {
                // Skips device detection and goes straight to the chooser; _recover stays true for
                // the life of this object.
                return new RelayCommand(_ =>
                {
                    this._recover = true;
                    ShowRetry = Visibility.Collapsed;
                    Navigate(UpdaterViewState.VersionChooser);
                });
            }
        }

        public ICommand Retry
        {
            // Hides the button and navigates to Finding, whose view load starts a fresh scan.
            get => new RelayCommand(_ => 
            {
                ShowRetry = Visibility.Collapsed;
                Navigate(UpdaterViewState.Finding);
            });
        }
        

        /// <summary>
        /// Every event carries the culture in data[0] and the UI culture in data[1], applied to the
        /// calling thread so resource strings match. data[2] depends on the event: the message
        /// argument for UpdateStart, the total for FirmwareLoaded, the current position for
        /// ImagePkg and an Exception for Error.
        /// </summary>
        private void Service_UpdateEvent(UpdateEventType type, params object[] data)
        {
            Thread.CurrentThread.CurrentCulture = data[0] as CultureInfo;
            Thread.CurrentThread.CurrentUICulture = data[1] as CultureInfo;

            switch (type)
            {
                // UpdateStart must come first, as it creates the _log that every later case
                // appends to.
                case UpdateEventType.UpdateStart:

                    UpdatingStep = Resources.AttemptToUpdateFirmware;
                    _log = new StringBuilder();
                    IsIndeterminate = true;
                    this._log.AppendLine(string.Format(Resources.AttemptToUpdateFirmware, data[2]));
                    break;

                case UpdateEventType.FirmwareLoading:
                    UpdatingStep = Resources.LoadingFirmware;
                    this._log.AppendLine(Resources.LoadingFirmware);
                    break;

                case UpdateEventType.FirmwareLoaded:
                    UpdatingStep = Resources.LoadingFirmwareDone;
                    // Supplies the divisor for ProgressPercentage; a zero here would make it throw
                    // once ImagePkg turns off indeterminate mode.
                    ProgressMax = Convert.ToInt64(data[2]);
                    RaisePropertyChanged("ProgressPercentage");
                    this._log.AppendLine(Resources.LoadingFirmwareDone);
                    break;

                case UpdateEventType.StartPkg:
                    UpdatingStep = Resources.SendingStartPackage;
                    this._log.AppendLine(Resources.SendingStartPackage);
                    break;

                case UpdateEventType.InitPkg:
                    UpdatingStep = Resources.SendingInitPackage;
                    this._log.AppendLine(Resources.SendingInitPackage);
                    break;

                case UpdateEventType.ImagePkg:
                    UpdatingStep = Resources.SendingImagePackage;
                    IsIndeterminate = false;
                    // Makes the bar determinate. For example, data[2] of 2048 with ProgressMax
                    // 8192 reads as 25 %.
                    ProgressBar = Convert.ToInt64(data[2]);
                    RaisePropertyChanged("ProgressPercentage");
                    this._log.AppendLine(string.Format(Resources.SendingImagePackageWithNumberOfBytes, data[2]));
                    break;

                case UpdateEventType.StopPkg:
                    UpdatingStep = Resources.SendingStopPackage;
                    this._log.AppendLine(Resources.SendingStopPackage);
                    break;

                case UpdateEventType.UpdateFinish:
                    UpdatingStep = Resources.UpdatingFirmwareSucceeded;
                    this._log.AppendLine(Resources.UpdatingFirmwareSucceeded);
                    // Navigate creates a WPF control, which must happen on the UI thread, so the
                    // call goes through the application dispatcher.
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        Navigate(UpdaterViewState.Done);
                    });
                    break;

                case UpdateEventType.Error:
                    UpdatingStep = Resources.UpdatingFirmwareFailed;
                    IsIndeterminate = false;
                    this._log.AppendLine(Resources.UpdatingFirmwareFailed);
                    // data[2] must be an Exception; anything else leaves null here, and calling
                    // ToString on it throws.
                    this._log.AppendLine((data[2] as Exception).ToString());
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        Navigate(UpdaterViewState.Failed);
                    });
                    break;

            }
        }

        /// <summary>
        /// index must lie within FirmwareOnDisk, or the list indexer throws. The entry's file name
        /// is resolved to a location before navigating to Progress, whose load starts the update.
        /// </summary>
        public void UpdateTransmitterUsingFirmware(int index)
        {
            this._hubService.FirmwareLocation
                = this._hubService.GetFirmwareLocationByName(FirmwareOnDisk[index].FileName);

            Navigate(UpdaterViewState.Progress);
        }

        public ICommand OpenCustomFirmware
        {
            get
            {
                // Opens a .zip file picker in the default firmware folder; only a confirmed,
                // non-empty file name is used.
                return new RelayCommand(_ =>
                {
                    var dialog = new Microsoft.Win32.OpenFileDialog
                    {
                        DefaultExt = ".zip",
                        Filter = Resources.FirmwareFileFilter,
                        InitialDirectory = this._hubService.GetDefaultFirmwareFolderLocation()
                    };

                    var result = dialog.ShowDialog();

                    // Verify
                    if (result == true)
                    {
                        if (dialog.FileName.Length > 0)
                        {
                            this._hubService.FirmwareLocation = dialog.FileName;

                            Navigate(UpdaterViewState.Progress);
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Sets _currentState before creating the view so that the new view's WindowLoaded sees it.
        /// Each call builds a fresh control with this object as its DataContext; a state with no
        /// case changes _currentState but keeps the old view.
        /// </summary>
        private void Navigate(UpdaterViewState state)
        {
            _currentState = state;

            switch (state)
            {
                case UpdaterViewState.Finding:

                    CurrentView = new View.UserControl.TransmitterFindingUC { DataContext = this };
                    break;

                case UpdaterViewState.NotFound:

                    CurrentView = new View.UserControl.TransmitterNotFoundUC { DataContext = this };
                    break;

                case UpdaterViewState.VersionChooser:

                    CurrentView = new View.UserControl.TransmitterVersionChooserUC { DataContext = this };
                    break;

                case UpdaterViewState.Progress:

                    CurrentView = new View.UserControl.TransmitterUpdateProgressUC { DataContext = this };
                    break;

                case UpdaterViewState.Failed:

                    CurrentView = new View.UserControl.TransmitterUpdateFailedUC { DataContext = this };
                    break;

                case UpdaterViewState.Done:

                    CurrentView = new View.UserControl.TransmitterUpdateDoneUC { DataContext = this };
                    break;
            }
        }
    }
}
