/*
 * Wraps a native Dante driver library behind a lazily created singleton that the rest of the
 * application calls to discover, query and configure devices. The constructor creates a native log
 * folder under the user's Personal folder, registers three managed callbacks with the native side,
 * initializes the driver and starts a 1.5 second polling timer. The native callbacks report
 * discovered device names, connection state changes and property updates. Property updates go
 * through adapters from DantePropertyFactory into Device objects held in the shared Storage
 * repository. Most public methods forward a device name and values to a NativeMethod call, some on
 * background tasks, and listener start, stop and refresh runs are serialized with lock-and-flag
 * pairs.
 */
using DanteController.Common;
using DanteController.Configuration;
using DanteController.Model;
using DanteController.Model.Enumeration;
using log4net;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;

namespace DanteController.Business.Wrapper
{
    using static DanteController.Storage.Repository;

    /// <summary>
    /// This class is used to interact with dante device.
    /// </summary>
    public class DanteHelper
    {
        /// <summary>
        /// Guards only the first creation of the singleton in Instance.
        /// </summary>
        private static object syncRoot = new object();
        /// <summary>
        /// The delegates are kept in instance fields so the garbage collector cannot reclaim them
        /// while native code still holds the function pointers registered in the constructor.
        /// </summary>
        private ConnectionStateChangedCallback _connectionStateChangedCallback;
        private DeviceFoundCallback _deviceFoundCallback;
        private PropertyChangedCallback _propertyChangedCallback;

        /// <summary>
        /// These path segments are combined both in the constructor and in IsExistDanteProccess.
        /// They must stay identical so the lock check looks at the log file inside the folder that
        /// is handed to the native log setup.
        /// </summary>
        private static string LORNEDEX = "LorneDex";
        private static string DANTECONTROLLER = "DanteController";
        private static string LOGS = "logs";
        private static string NATIVE = "native";
        private static string DANTEDRIVERWRAPPERLOG = "DanteDriverWrapper.log";
        private static readonly ILog _logger =
           LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        
        /// <summary>
        /// A 1500 ms interval. Each tick requests only one of two kinds of data, clocking or
        /// interface statistics, so each kind is requested about every 3 seconds.
        /// </summary>
        private System.Timers.Timer _timer = new System.Timers.Timer(1500);  // set time to get info device

        private static DanteHelper instance;

        /// <summary>
        /// Double-checked locking: the unlocked null test skips the lock once the instance exists.
        /// The inner test stops two threads that raced past the first test from both running the
        /// constructor. The first access has side effects, because the constructor initializes the
        /// native driver and starts the timer.
        /// </summary>
        public static DanteHelper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new DanteHelper();
                        }
                    }
                }
                return instance;
            }
        }
        
        public delegate bool CheckDanteInterfacesIsUpDelegate();

        /// <summary>
        /// When a handler is attached, Native_DeviceFound drops a discovery report whenever the
        /// handler returns false. With several handlers attached, only the return value of the last
        /// one invoked decides.
        /// </summary>
        public static event CheckDanteInterfacesIsUpDelegate CheckDanteInterfacesIsUpDelegateHandler;

        SynchronizationContext m_uiContext;

        public void SetUIContext(System.Threading.SynchronizationContext uiContext)
        {
            m_uiContext = uiContext;
        }

        /// <summary>
        /// Starts true and is flipped before use, so the first timer tick requests interface
        /// statistics and the second requests clocking.
        /// </summary>
        bool _clockingState = true;

        /// <summary>
        /// Milliseconds taken from DateTime.Now.Ticks when RenameDevice was last called. The timer
        /// clears the old/new rename names once more than 3000 ms have passed since then.
        /// </summary>
        long _renameTime;

        /// <summary>
        /// The order matters here. The log folder and log level are set first, then all three
        /// callbacks are registered, and only then is DanteDriverWrapper_Init called. The timer is
        /// enabled last, so polling starts only after the driver is initialized.
        /// </summary>
        private DanteHelper()
        {
            string directory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), LORNEDEX, DANTECONTROLLER, LOGS, NATIVE);
            // CreateDirectory also creates any missing parent folders, and does nothing when the
            // folder already exists.
            Directory.CreateDirectory(directory);

            NativeMethod.DantedriverWrapper_SetLogFolder(directory);
            NativeMethod.DantedriverWrapper_SetLogLevel(4);
            _deviceFoundCallback = Native_DeviceFound;
            NativeMethod.DanteDriverWrapper_SetDeviceFoundCallback(_deviceFoundCallback);

            _connectionStateChangedCallback = Native_connectionStateChangedEvent;
            NativeMethod.DanteDriverWrapper_SetConnectionStateChangedCallBack(_connectionStateChangedCallback);

            _propertyChangedCallback = Native_devicePropertyChangedEvent;
            NativeMethod.DanteDriverWrapper_SetPropertyChangedCallback(_propertyChangedCallback);

            NativeMethod.DanteDriverWrapper_Init();

            _timer.Elapsed += _timer_Elapsed;
            _timer.AutoReset = true;
            _timer.Enabled = true;
        }

        /// <summary>
        /// Returns false as soon as this process has created the singleton. Otherwise it reports
        /// whether the native log file is held exclusively by someone else, and treats that lock as
        /// a sign that another process is running the driver.
        /// </summary>
        public static bool IsExistDanteProccess()
        {
            if (instance != null)
                return false;
            FileInfo fi = new FileInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), LORNEDEX, DANTECONTROLLER, LOGS, NATIVE, DANTEDRIVERWRAPPERLOG));
            return IsFileLocked(fi);
        }

        /// <summary>
        /// A missing file counts as not locked. Any IOException from the exclusive
        /// ReadWrite/FileShare.None open counts as locked. Exceptions that are not IOException,
        /// such as UnauthorizedAccessException, propagate to the caller.
        /// </summary>
        public static bool IsFileLocked(FileInfo file)
        {

            FileStream stream = null;

            try
            {
                if (!File.Exists(file.FullName))
                {
                    return false;
                }
                stream = file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch (IOException)
            {
                //the file is unavailable because it is:
                //still being written to
                //or being processed by another thread
                //or does not exist (has already been processed)
                return true;
            }
            finally
            {
                // The probe stream is closed in finally, so the check itself never leaves the file
                // locked.
                if (stream != null)
                    stream.Close();
            }

            //file is not locked
            return false;
        }

        /// <summary>
        /// Only issues the native request; nothing is returned or stored here.
        /// </summary>
        public static void GetNetworkInterfaces()
        {
            NativeMethod.DantedriverWrapper_GetNetworkInterfaces();
        }

        /// <summary>
        /// Requests the clocking or the interface statistics of every known device, alternating on each tick.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // System.Timers.Timer with AutoReset raises Elapsed on thread-pool threads, so a slow
            // tick could overlap the next one. The flag, set under _timerLock, makes an
            // overlapping tick return at once. A skipped tick also skips the rename-window check
            // below.
            lock (_timerLock)
            {
                if (_isTimerProcess)
                {
                    return;
                }
                _isTimerProcess = true;
            }

            _clockingState = !_clockingState;
            // Iterates over a copy, so Storage.Devices may change while the native calls run
            // without breaking the enumeration.
            foreach (var device in new List<Device>(Storage.Devices))
            {
                // Devices without DeviceInfo, or with an empty name, are skipped and never polled.
                var deviceName = device.DeviceInfo != null ? device.DeviceInfo.Name : "";
                if (!string.IsNullOrEmpty(deviceName))
                {
                    if (_clockingState)
                    {
                        NativeMethod.DanteDriverWrapper_GetClocking(deviceName);
                    }
                    else
                    {
                        NativeMethod.DanteDriverWrapper_GetInterfaceStaticsStatus(deviceName);
                    }
                }
            }
            // Cleared without taking _timerLock, which only matters for a tick that is testing the
            // flag at the same moment.
            _isTimerProcess = false;
            // Worked example: with a rename at 10,000 ms, a tick at 12,900 ms keeps the names
            // (2,900 is not greater than 3000), and a tick at 13,200 ms clears them. With the 1500
            // ms interval, the alias window in Native_devicePropertyChangedEvent therefore lasts a
            // little over 3 s and up to about 4.5 s, and longer while the timer is disabled.
            if (DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond - _renameTime > 3000)
            {
                Storage.OldDeviceName = "";
                Storage.NewDeviceName = "";
            }
        }

        /// <summary>
        /// BitArray.And overwrites data in place with the intersection and returns that same array,
        /// so the caller's data argument is changed. The method returns true if any bit is set in
        /// both arrays, and BitArray.And throws ArgumentException when the lengths differ.
        /// </summary>
        private static bool contains(BitArray data, BitArray checkData)
        {
            var andBitArray = data.And(checkData);
            for (var i = 0; i < andBitArray.Length; i++)
            {
                if (andBitArray.Get(i))
                    return true;

            }
            return false;
        }

        /// <summary>
        /// Finds the target device by name. If none is found and the name equals
        /// Storage.OldDeviceName, it falls back to Storage.NewDeviceName. This lets updates
        /// reported under a device's old name during the rename window reach the renamed entry.
        /// Turning a null OldDeviceName into an empty string first stops a null deviceName from
        /// matching it.
        /// </summary>
        [CollectedException]
        private static void Native_devicePropertyChangedEvent(string deviceName, IntPtr propertyWrapper)
        {
            if (Storage.OldDeviceName == null)
            {
                Storage.OldDeviceName = "";
            }
            var device = Storage[deviceName];
            if (device == null && string.Equals(deviceName, Storage.OldDeviceName))
            {
                device = Storage[Storage.NewDeviceName];
            }

            var propertyType = NativeMethod.DanteDriverWrapper_GetDantePropertyType(propertyWrapper);

            // When no device matches, only the device-id property type (12) and the interface
            // group type are applied, with a null device. Every other property for an unknown name
            // is dropped without logging.
            if (device == null)
            {
                var adapter0 = DantePropertyFactory.Instance.getAdapter(propertyType);
                if (adapter0 != null && (propertyType == NATIVE_DANTE_PROPERTY_DEVICE_ID_TYPE || propertyType == Adapter.DanteProperties.GetDanteInterfaceAdapter.PROPERTY_GROUP_TYPE))
                {
                    adapter0.FillValueIntoDevice(null, propertyWrapper);
                }
                return;
            }
            // Only in the matched-device path is a missing adapter logged as an error; the update
            // is then lost.
            var adapter = DantePropertyFactory.Instance.getAdapter(propertyType);
            if (adapter != null)
            {
                adapter.FillValueIntoDevice(device, propertyWrapper);
            }
            else
            {
                _logger.Error("Adapter for " + propertyType + " is not presented");
            }
        }

        /// <summary>
        /// The value is a semicolon-separated list of device names. A null or empty value is
        /// treated as a lost network and raises DisconnectNetworkEvent instead of adding devices.
        /// </summary>
        [CollectedException]
        private void Native_DeviceFound(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                Instance.DisconnectNetworkEvent?.Invoke(Instance, null);
                return;
            }

            if (CheckDanteInterfacesIsUpDelegateHandler != null)
            {
                // If the attached check reports that the Dante interfaces are not up, the whole
                // report is ignored. The ignored report does not update LastUpdated or Idle.
                var check = CheckDanteInterfacesIsUpDelegateHandler();
                if (!check)
                {
                    return;
                }
            }

            var deviceNameList = value.Split(';');
            _logger.Info(string.Format("Device discovered: {0}", value));
            DateTime origin = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // Milliseconds since the Unix epoch in UTC, truncated to long for Storage.LastUpdated.
            double unixTime = (DateTime.UtcNow - origin).TotalMilliseconds;
            Storage.LastUpdated = (long)unixTime;
            Storage.Idle = true;
            foreach (string device in deviceNameList)
            {
                // Blank entries, such as the empty piece after a trailing separator, are skipped.
                // For example, "A;B;" splits into "A", "B" and "", and only A and B are passed to
                // Storage.Add.
                if (!string.IsNullOrEmpty(device) && !string.IsNullOrWhiteSpace(device))
                {
                    Storage.Add(device);
                }
            }


        }

        /// <summary>
        /// Raised with Instance as sender and null event arguments. It fires both for an empty
        /// discovery report and for a CONNECTION_LOST state.
        /// </summary>
        public event EventHandler DisconnectNetworkEvent;

        /// <summary>
        /// Handles a change of the connection state between controller and dante device.
        /// </summary>
        /// <param name="state"> this parameter is a state of connection between controller and dante device
        /// Possible data:
        /// CONNECTION_IN_RX_TIMEOUT, received nothing from device in 5000 milis seconds.
        ///CONNECTION_IN_RX_FAIL,// a failure happened while checking received characters from device.
        ///CONNECTION_IN_TX_TIMEOUT, //  controller sent nothing to device in 5000 mili seconds.
        ///CONNECTION_IN_TX_FAIL,// a failure happened while sending characters to device.
        ///CONNECTION_LOST,// the connection has lost.
        ///CONNECTION_ESTABLISHED,// the connection has established.
        ///CONNECTION_NOT_ESTABLISHED// the connection did not establish.
        ///Connecting// the controller is wating to connection.
        /// </param>
        private void Native_connectionStateChangedEvent(int state)
        {
            // Every state is logged, but only CONNECTION_LOST leads to an action; all other states
            // are ignored after logging.
            _logger.Info("Connection state is changed: " + state);
            if (state == (int)NativeMethod.DanteController_Connection_State.CONNECTION_LOST)
            {
                Instance.DisconnectNetworkEvent?.Invoke(Instance, null);
            }
        }

        /// <summary>
        /// Records the old/new name pair and the rename time for the property callback and the
        /// timer. It removes the old name from deviceNameList before the native call, and puts it
        /// back if the native call returns non-zero, in which case the method returns false. A
        /// result of 0 means success. The alias names are not cleared on failure; the timer clears
        /// them later.
        /// </summary>
        public bool RenameDevice(string oldName, string newName)
        {
            Storage.OldDeviceName = oldName;
            Storage.NewDeviceName = newName;
            Storage.deviceNameList.Remove(oldName);
            _renameTime = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
            if (NativeMethod.DanteDriverWrapper_RenameAndCloseDevice(oldName, newName) != 0)
            {
                Storage.deviceNameList.Add(oldName);
                return false;
            }
            return true;
        }

        public void RenameReceiver(string deviceName, uint receiverNumber, string newName)
        {
            NativeMethod.DanteDriverWrapper_RxchannelSetName(deviceName, receiverNumber, newName);
        }

        /// <summary>
        /// Requires the device to be in Storage with DeviceInfo set. When the current name differs
        /// from the device's default name, that name is removed from deviceNameList before the
        /// native clear-all-config call; a device still using its default name keeps its entry.
        /// </summary>
        public void ClearDeviceAllConfig(string deviceName)
        {
            var defaultName = Storage[deviceName].DeviceInfo.DefaultName;
            if (!deviceName.Equals(defaultName))
            {
                Storage.deviceNameList.Remove(deviceName);
            }
            NativeMethod.DanteDriverWrapper_SetClearAllConfig(deviceName);

        }

        /// <summary>
        /// Same name-list handling as ClearDeviceAllConfig, but it calls the native clear that
        /// keeps the IP configuration.
        /// </summary>
        public void ClearDeviceAllConfigExceptIp(string deviceName)
        {
            var defaultName = Storage[deviceName].DeviceInfo.DefaultName;
            if (!deviceName.Equals(defaultName))
            {
                Storage.deviceNameList.Remove(deviceName);
            }
            NativeMethod.DanteDriverWrapper_SetClearConfigExceptIp(deviceName);

        }


        public void SendIndentifyDeviceMessage(string deviceName)
        {
            // Only null is filtered out; an empty name is still passed to the native call.
            if (deviceName != null)
            {
                NativeMethod.DanteDriverWrapper_SendIndentifyDeviceMessage(deviceName);
            }
        }

        /// <summary>
        /// The soft reset is sent on the caller's thread, and then a background task waits 2 s and
        /// refreshes the device. isClearConfig makes that refresh read the default latency instead
        /// of the current one. The refresh does nothing if the polling timer happens to be disabled
        /// at that moment.
        /// </summary>
        public void RebootDevice(string deviceName, bool isClearConfig = false)
        {
            NativeMethod.DanteDriverWrapper_SystemSoftReset(deviceName);
            Task.Run(() =>
            {
                Task.Delay(2000).Wait();
                RefreshCurrentDeviceAction(deviceName, isClearConfig);
            });
        }

        public void RenameTransmitter(string deviceName, uint transmitterNumber, string oldName, string newName)
        {
            // Runs on the thread pool, so the method returns before either native call finishes.
            // Within the task the old label is always removed before the new one is added, and
            // each step is skipped when its name is empty.
            Task.Run(() =>
            {
                if (!string.IsNullOrEmpty(oldName))
                {
                    NativeMethod.DanteDriverWrapper_RemoveTxLabel(deviceName, transmitterNumber, oldName);
                }
                if (!string.IsNullOrEmpty(newName))
                {
                    NativeMethod.DanteDriverWrapper_AddTxLabel(deviceName, transmitterNumber, newName);
                }
            });
        }

        public void ForceUpdateMulticastFlows(string deviceName)
        {
            Task.Run(() =>
            {
                // Same read-then-apply sequence that GetDeviceInfoSync uses for TX flows, run in
                // the background for a single device.
                var propertyWrapper = NativeMethod.DanteDriverWrapper_GetDeviceTxFlows(deviceName);
                var propEnum = NativeMethod.DanteDriverWrapper_GetDantePropertyType(propertyWrapper);
                var adapter = DantePropertyFactory.Instance.getAdapter(propEnum);
                adapter.FillValueIntoDevice(Storage[deviceName], propertyWrapper);
            });
        }

        /// <summary>
        /// set source channel cua device_name connected to device_connect_to thong qua channel transmiter_channel
        /// channel_id cua device_name
        /// device_name
        /// device_connect_to
        /// transmiter_channel
        /// </summary>
        /// <param name="device_name"></param>
        /// <param name="channel_id"></param>
        /// <param name="device_connect_to"></param>
        /// <param name="transmiter_channel"></param>
        public void AddRout(string device_name, int channel_id, string device_connect_to, string transmiter_channel)
        {
            Task.Run(() =>
            {
                // When the receiving device and the source device are the same, the literal "." is
                // passed instead of the source name. The int channel id is cast unchecked to uint.
                NativeMethod.DanteDriverWrapper_RxchannelSubscribe(device_name, (uint)channel_id, device_name == device_connect_to ? "." : device_connect_to, transmiter_channel);
            });
        }

        public void DeleteMulticastFlow(string deviceName, List<int> flowNumbers)
        {
            // Flows are deleted one at a time on the caller's thread with a 200 ms pause after
            // each, so three flows block for about 600 ms. Each int flow number is cast unchecked
            // to ushort, which keeps only its low 16 bits.
            flowNumbers.ForEach((currentFlow) =>
            {
                NativeMethod.DanteDriverWrapper_DeleteTxflow(deviceName, (ushort)currentFlow);
                Thread.Sleep(200);
            });
        }

        public void AddNewMultiCastFlow(string deviceName, int flowNumber, ushort[] channels)
        {
            // The channel count passed to the native call is taken from the array length, so it
            // always matches the array that is sent.
            NativeMethod.DanteDriverWrapper_AddTxflow(deviceName, (ushort)flowNumber, (ushort)channels.Length, channels);
        }

        public void SetSampleRate(string deviceName, int sampleRateValue)
        {
            // The int value is cast unchecked to uint, so a negative value wraps to a large
            // unsigned number rather than throwing.
            NativeMethod.DanteDriverWrapper_SetSampleRate(deviceName, (uint)sampleRateValue);
        }

        public void SetPullup(string deviceName, int pullUpValue)
        {
            NativeMethod.DanteDriverWrapper_SetPullup(deviceName, (uint)pullUpValue);
        }

        public void SetUnicastDelay(string deviceName, int isDisable)
        {
            // The int value is forwarded unchanged, with no cast.
            NativeMethod.DanteDriverWrapper_SetClockingUnicastDelay(deviceName, isDisable);
        }

        public void SetDeviceLatency(string deviceName, int latencyValue)
        {
            NativeMethod.DanteDriverWrapper_SetDeviceLatency(deviceName, (uint)latencyValue);

        }

        public void SetClockPreferMaster(string deviceName, int value)
        {
            // The cast to byte keeps only the low 8 bits of the value.
            NativeMethod.DanteDriverWrapper_SetClockPreferMaster(deviceName, (byte)value);

        }

        public void setInterfaceRedundancy(string deviceName, int value)
        {
            NativeMethod.DanteDriverWrapper_SetInterfaceRedundancy(deviceName, value);
        }

        /// <summary>
        /// Set static/DHCP ip adress for device
        /// </summary>
        /// <param name="currentDevice"></param>
        public void SetNetworkConfigOfCurrentDevice(Device currentDevice)
        {
            // The primary interface is always configured. The secondary interface is configured
            // only when the device reports more than one interface.
            SetNetworkConfigOfPrimaryInterface(currentDevice);
            if (currentDevice.NetworkStatus.NumberOfInterface > 1)
                SetNetworkConfigOfSecondaryInterface(currentDevice);
        }

        /// <summary>
        /// Set static/dynamic ip adress for primary interface
        /// </summary>
        /// <param name="currentDevice"></param>
        private void SetNetworkConfigOfPrimaryInterface(Device currentDevice)
        {
            var deviceName = currentDevice.DeviceInfo.Name;
            // A false IsStaticIP selects DHCP. Otherwise the address, netmask, DNS server and
            // gateway from PrimaryInterfaceStatic are sent as a static configuration.
            if (currentDevice.NetworkStatus.PrimaryInterfaceStatic.IsStaticIP == false)
            {
                NativeMethod.DanteDriverWrapper_SetInterfaceAddressDynamic(deviceName, (int)PrimaryOrSecondaryInterface.Primary);
            }
            else
            {
                NativeMethod.DanteDriverWrapper_SetInterfaceAddressStatic(deviceName, (int)PrimaryOrSecondaryInterface.Primary,
                    currentDevice.NetworkStatus.PrimaryInterfaceStatic.IPAddress, currentDevice.NetworkStatus.PrimaryInterfaceStatic.Netmask,
                    currentDevice.NetworkStatus.PrimaryInterfaceStatic.DNSServer, currentDevice.NetworkStatus.PrimaryInterfaceStatic.Gateway);
            }
        }

        /// <summary>
        /// Set static/dynamic ip adress for secondary interface
        /// </summary>
        /// <param name="currentDevice"></param>
        private void SetNetworkConfigOfSecondaryInterface(Device currentDevice)
        {
            var deviceName = currentDevice.DeviceInfo.Name;
            // Same choice as for the primary interface, but reading SecondaryInterfaceStatic and
            // targeting the Secondary interface index.
            if (currentDevice.NetworkStatus.SecondaryInterfaceStatic.IsStaticIP == false)
            {
                NativeMethod.DanteDriverWrapper_SetInterfaceAddressDynamic(deviceName, (int)PrimaryOrSecondaryInterface.Secondary);
            }
            else
            {
                NativeMethod.DanteDriverWrapper_SetInterfaceAddressStatic(deviceName, (int)PrimaryOrSecondaryInterface.Secondary,
                    currentDevice.NetworkStatus.SecondaryInterfaceStatic.IPAddress, currentDevice.NetworkStatus.SecondaryInterfaceStatic.Netmask,
                    currentDevice.NetworkStatus.SecondaryInterfaceStatic.DNSServer, currentDevice.NetworkStatus.SecondaryInterfaceStatic.Gateway);
            }
        }

        public void SetClockEnableSyncToExternal(string deviceName, int value)
        {
            // The cast to ushort keeps only the low 16 bits of the value.
            NativeMethod.DanteDriverWrapper_SetClockEnalbeSyncToExternal(deviceName, (ushort)value);
        }

        /// <summary>
        /// Runs the action through delegate BeginInvoke on a pool thread and waits up to the
        /// timeout. On completion, EndInvoke rethrows any exception from the action. On timeout,
        /// the thread recorded by the wrapper is aborted; if the action has not started yet, no
        /// thread has been recorded and nothing is aborted. Delegate BeginInvoke and Thread.Abort
        /// are available only on .NET Framework.
        /// </summary>
        private static void CallWithTimeout(Action action, int timeoutMilliseconds)
        {
            Thread threadToKill = null;
            Action wrappedAction = () =>
            {
                threadToKill = Thread.CurrentThread;
                action();
            };

            var result = wrappedAction.BeginInvoke(null, null);
            if (result.AsyncWaitHandle.WaitOne(timeoutMilliseconds))
            {
                wrappedAction.EndInvoke(result);
            }
            else
            {
                threadToKill?.Abort();
            }
        }
        /// <summary>
        /// The property type that Native_devicePropertyChangedEvent lets through, with a null
        /// device, when no device matches the reported name.
        /// </summary>
        const int NATIVE_DANTE_PROPERTY_DEVICE_ID_TYPE = 12;
        /// <summary>
        /// Static lock that guards only the _isTimerProcess check-and-set in the timer handler.
        /// </summary>
        static readonly object _timerLock = new object();
        /// <summary>
        /// Start Listening dante device.
        /// </summary>
        public void StartPropertyListener()
        {
            // Records the desired state as running and schedules a stop/start run. The background
            // run reads m_currentState later under the same lock, so the most recent Start or Stop
            // request made before that read is the one applied.
            lock (m_currentStateLock)
            {
                m_currentState = true;
                StartOrStopListener();
            }
        }

        bool m_isRefreshing;
        object m_stopLock = new object();
        /// <summary>
        /// The unlocked flag test is a fast exit; the locked test stops two callers from both
        /// starting a refresh. The background task stops the browser, waits for it, clears Storage
        /// and the native list, and restarts the listener. While a refresh is running, further
        /// calls return immediately.
        /// </summary>
        public void RefreshAllDevicesAction()
        {
            if (m_isRefreshing)
            {
                return;
            }

            lock (m_stopLock)
            {
                if (m_isRefreshing)
                {
                    return;
                }
                m_isRefreshing = true;
                Task.Run(() =>
                {
                    NativeMethod.DanteDriverWrapper_StopListener();
                    // Wait trace: the count goes 4→3→2→1→0, with a 500 ms sleep after each step,
                    // and the fifth failed check takes it to -1 and breaks. That is at most four
                    // sleeps, about 2 s, before the device lists are cleared anyway.
                    var count = 4; // if stoplistener can't finish task in 2 second -> skip it
                    while (!NativeMethod.DanteDriverWrapper_IsDanteBrowserStopped())
                    {
                        count--;
                        if (count < 0)
                            break;
                        try
                        {
                            Thread.Sleep(500);
                        }
                        catch (Exception e0)
                        {
                            // ignore
                        }
                    }

                    Storage.ClearDevice();
                    Storage.deviceNameList.Clear();
                    NativeMethod.DanteDriverWrapper_ClearListDevices();
                    // StartListener is invoked synchronously on the WPF application dispatcher, so
                    // this needs a running Application.Current and waits for the UI thread to be
                    // free.
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        NativeMethod.DanteDriverWrapper_StartListener();
                    });
                    m_isRefreshing = false;
                });
            }
        }

        /// <summary>
        /// Guards the same way as RefreshAllDevicesAction, but with its own flag and lock, so a
        /// stop/start run and a full refresh can overlap.
        /// </summary>
        object m_waitForStopListenerLock = new object();
        volatile bool m_waitForStopListener = false;
        private void StartOrStopListener()
        {
            if (m_waitForStopListener)
            {
                return;
            }

            lock (m_waitForStopListenerLock)
            {
                if (m_waitForStopListener)
                {
                    return;
                }
                m_waitForStopListener = true;
                Task.Run(() =>
                {
                    NativeMethod.DanteDriverWrapper_StopListener();
                    var count = 4; // if stoplistener can't finish task in 2 second -> skip it
                    // The post-decrement tests 4, 3, 2 and 1 as greater than zero, so there are at
                    // most four 500 ms sleeps, about 2 s. Because of the short-circuit &&, the
                    // count only drops while the browser still reports that it has not stopped.
                    while (!NativeMethod.DanteDriverWrapper_IsDanteBrowserStopped() && (count--) > 0)
                    {
                        try
                        {
                            Thread.Sleep(500);
                        }
                        catch (Exception e0)
                        {
                            // ignore
                        }
                    }
                    try
                    {
                        // Storage, the name list and the native list are cleared in both branches;
                        // the listener is restarted only when the desired state is running.
                        lock (m_currentStateLock)
                        {
                            if (m_currentState)
                            {
                                Storage.ClearDevice();
                                Storage.deviceNameList.Clear();
                                NativeMethod.DanteDriverWrapper_ClearListDevices();
                                NativeMethod.DanteDriverWrapper_StartListener();
                            }
                            else
                            {
                                Storage.ClearDevice();
                                Storage.deviceNameList.Clear();
                                NativeMethod.DanteDriverWrapper_ClearListDevices();
                            }
                        }
                    }
                    catch(Exception e)
                    {
                        _logger.Error("Error when Start and Stop Listener", e);
                    }
                    finally
                    {
                        // Reset in finally, so a failed run still allows later Start or Stop
                        // requests.
                        m_waitForStopListener = false;
                    }
                });
            }
        }

        object m_currentStateLock = new object();
        /// <summary>
        /// The desired listener state, false until StartPropertyListener is called; it is only read
        /// and written under m_currentStateLock.
        /// </summary>
        bool m_currentState = false;
        /// <summary>
        /// Kills dante browser loop.
        /// </summary>
        public void StopListenerAndClearAllDevices()
        {
            // Records the desired state as stopped. The actual stop and clearing happen on the
            // background run started by StartOrStopListener.
            lock (m_currentStateLock)
            {
                m_currentState = false;
                StartOrStopListener();
            }
        }

        public void RefreshCurrentDeviceAction(string dName, bool isClearConfig = false)
        {
            if (string.IsNullOrEmpty(dName))
            {
                return;
            }
            // Works only while the polling timer is enabled. After the requests and the
            // synchronous reads, the timer is disabled for about 3 s, so a second call within that
            // window does nothing.
            if (_timer.Enabled)
            {
                GetDeviceInfoAsync(dName);
                GetDeviceInfoSync(dName, isClearConfig);
                _timer.Enabled = false;
                Task.Run(() =>
                {
                    try
                    {
                        Thread.Sleep(3000);
                    }
                    catch (Exception e0)
                    {
                        // ignore
                    }
                    _timer.Enabled = true;
                });
            }
        }

        /// <summary>
        /// Returns the native connect result. If a later step throws, the exception is logged and
        /// true can still be returned. The device's default name is read only after a successful
        /// connect, and the duplicate clean-up below uses it.
        /// </summary>
        public bool ConnectDevice(string dName)
        {
            bool isConnected = false;
            try
            {
                 isConnected = NativeMethod.DanteDriverWrapper_ConnectDevice(dName);
                if (isConnected)
                {
                    var defaultName = NativeMethod.DanteDriverWrapper_GetDeviceDefaultNameWrapper(dName);
                    var device = Storage[dName];
                    if (device != null)
                    {
                        device.IsConnected = isConnected;
                        device.DeviceInfo.DefaultName = defaultName;
                        // The loop walks backward from the last entry and skips the connected
                        // device itself. Going backward keeps the lower indexes valid after
                        // each RemoveAt. Any other entry with the same default name is dropped
                        // from the name list, the native list and Storage.
                        for (var i = Storage.Devices.Count -1; i >= 0 ; i--)
                        {
                            if (!ReferenceEquals(Storage.Devices[i], device) && Storage.Devices[i].DeviceInfo.DefaultName?.Equals(defaultName) == true)
                            {
                                Storage.DispacherThread.Invoke(() =>
                                {
                                    Storage.deviceNameList.Remove(Storage.Devices[i].DeviceInfo.Name);
                                    NativeMethod.DanteDriverWrapper_ClearDevice(Storage.Devices[i].DeviceInfo.Name);
                                    Storage.Devices.RemoveAt(i);                               
                                });
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }

            return isConnected;
        }

        /// <summary>
        /// The native result is converted to text, parsed as an int and cast to LatencyEnum. A
        /// parse failure is swallowed and leaves LatencySetting unchanged. An int outside the
        /// enum's defined values is still stored, because enum casts do not check the range.
        /// </summary>
        private void getDeviceLatency(Device device)
        {

            var result = NativeMethod.DanteDriverWrapper_GetDeviceLatency(device.DeviceInfo.Name);
            try
            {
                device.NetworkStatus.LatencySetting = (LatencyEnum)(int.Parse(result.ToString()));
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Same parsing as getDeviceLatency, but it reads the device's default latency;
        /// GetDeviceInfoSync uses it after a clear-config reboot.
        /// </summary>
        private void getDeviceDefaultLatency(Device device)
        {

            var result = NativeMethod.DanteDriverWrapper_GetDeviceDefaultLatency(device.DeviceInfo.Name);
            try
            {
                device.NetworkStatus.LatencySetting = (LatencyEnum)(int.Parse(result.ToString()));
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Set and tested under _timerLock in _timer_Elapsed, and cleared at the end of each tick.
        /// </summary>
        bool _isTimerProcess = false;

        /// <summary>
        /// Returns quietly for an unknown name. Otherwise it reads the latency first, then four
        /// property groups in a fixed order: RX channels, TX channels, TX flows and RX flows. Each
        /// group is fetched from the native side, its property type is read, and the matching
        /// adapter writes it into the device.
        /// </summary>
        public void GetDeviceInfoSync(string dName, bool isClearConfig = false)
        {
            var start = DateTime.Now;
            var device = Storage[dName];
            if (device == null)
            {
                return;
            }

            if (isClearConfig == true)
            {
                getDeviceDefaultLatency(device);
            }
            else
            {
                getDeviceLatency(device);
            }
 
            var propertyWrapper = NativeMethod.DanteDriverWrapper_GetRxChannelsOfDevice(device.DeviceInfo.Name);
            var propEnum = NativeMethod.DanteDriverWrapper_GetDantePropertyType(propertyWrapper);
            var adapter = DantePropertyFactory.Instance.getAdapter(propEnum);
            adapter.FillValueIntoDevice(device, propertyWrapper);

            var propertyWrapper1 = NativeMethod.DanteDriverWrapper_GetTxChannelsOfDevice(device.DeviceInfo.Name);
            var propEnum1 = NativeMethod.DanteDriverWrapper_GetDantePropertyType(propertyWrapper1);
            var adapter1 = DantePropertyFactory.Instance.getAdapter(propEnum1);
            adapter1.FillValueIntoDevice(device, propertyWrapper1);

            var propertyWrapper2 = NativeMethod.DanteDriverWrapper_GetDeviceTxFlows(device.DeviceInfo.Name);
            var propEnum2 = NativeMethod.DanteDriverWrapper_GetDantePropertyType(propertyWrapper2);
            var adapter2 = DantePropertyFactory.Instance.getAdapter(propEnum2);
            adapter2.FillValueIntoDevice(device, propertyWrapper2);

            var propertyWrapper3 = NativeMethod.DanteDriverWrapper_GetDeviceRxFlows(device.DeviceInfo.Name);
            var propEnum3 = NativeMethod.DanteDriverWrapper_GetDantePropertyType(propertyWrapper3);
            var adapter3 = DantePropertyFactory.Instance.getAdapter(propEnum3);
            adapter3.FillValueIntoDevice(device, propertyWrapper3);
        }

        /// <summary>
        /// Gets the information of current device async.
        /// </summary>
        /// <param name="dName">Device name.</param>
        public void GetDeviceInfoAsync(string dName)
        {
            // Returns for an unknown name. Otherwise it only issues native requests one after
            // another; no reply is read in this method.
            if(Storage[dName] == null)
            {
                return;
            }
            NativeMethod.DanteDriverWrapper_GetVersion(dName);
            NativeMethod.DanteDriverWrapper_GetInterface(dName);
            NativeMethod.DanteDriverWrapper_GetClocking(dName);
            _logger.Debug(string.Format("===Send SampleRate=====Device: {0}==========", dName));
            NativeMethod.DanteDriverWrapper_GetSampleRate(dName);
            NativeMethod.DanteDriverWrapper_GetEncoding(dName);
            NativeMethod.DanteDriverWrapper_GetManfVersion(dName);

            NativeMethod.DanteDriverWrapper_GetPullup(dName);

            // interface statistic && clocking
            NativeMethod.DanteDriverWrapper_GetInterfaceStaticsStatus(dName);

            NativeMethod.DanteDriverWrapper_GetDeviceLockStatus(dName);
        }

        public void GetSampleRateOfDevice(string dName)
        {
            NativeMethod.DanteDriverWrapper_GetSampleRate(dName);
        }

        CancellationTokenSource _cts;

        public void TimelySendMessage()
        {

        }

        public void StopTimelySendMessage()
        {
            // The null-conditional call makes this a no-op when no CancellationTokenSource exists.
            _cts?.Cancel();
        }

        public void SetPtpLogging(string dName)
        {
        }

        public void ClearErrors(string dName)
        {
            NativeMethod.DanteDriverWrapper_ClearErrors(dName);
        }

        public void StopListener()
        {
            // Unlike the polling loops in StartOrStopListener and RefreshAllDevicesAction, this
            // always blocks the caller for 3 s after the stop request, whether or not the browser
            // has already stopped.
            NativeMethod.DanteDriverWrapper_StopListener();
            Thread.Sleep(3000);
        }

        public void ClearNavetiveListDevices()
        {
            NativeMethod.DanteDriverWrapper_ClearListDevices();
        }

        public void GetDeviceInstanceIdAsync(string dName)
        {
            NativeMethod.DanteDriverWrapper_GetDeviceInstanceId(dName);
        }

        public void ApplyDanteInterface(string PrimaryName, string SecondaryName)
        {
            NativeMethod.DanteDriverWrapper_ApplyDanteInterface(PrimaryName, SecondaryName);
        }

        public void GetCurrentDanteInterface()
        {
            // Read synchronously, then applied with a null device, because the interface setting
            // is not tied to any one device.
            var propertyWrapper = NativeMethod.DanteDriverWrapper_GetCurrentDanteInterface();
            var propEnum = NativeMethod.DanteDriverWrapper_GetDantePropertyType(propertyWrapper);
            var adapter = DantePropertyFactory.Instance.getAdapter(propEnum);
            adapter.FillValueIntoDevice(null /* no need device for this value */, propertyWrapper);
        }

        private bool CheckRoutable(Device dev1, Device dev2)
        {
            // Two devices count as routable only when their sample rates are equal; nothing else
            // is compared.
            return dev1.DeviceInfo.SampleRate.Equals(dev2.DeviceInfo.SampleRate);
        }

        public void GetCurrentDanteInterfacesStatus()
        {
            NativeMethod.DanteDriverWrapper_GetCurrentDanteInterfacesStatus();
        }
    }
}
