/*
 * Sits between the application and a ConversionDataTunnel for one connected unit. Connecting picks
 * a protocol converter from the stack's major version, builds a fresh tunnel, temp directory and
 * meter manager, and arms a connection timeout. SendCommandToDevice_S only enqueues a packet under
 * _sendlocker. ProcessSendPacket later decides per payload type whether to handle it here (live
 * values, file and log requests, firmware updates, meters) or forward it to the tunnel.
 * Disconnecting may wait briefly while queue processing is paused, then disconnects the tunnel,
 * unhooks its events and releases queues, meter manager and temp directory. Because
 * _handlerContext, _conversionDT and _Converter exist only after a connect, most members depend on
 * ConnectToDevice_S having run first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Linq;
using System.Threading;
using System.Security.Cryptography;
using System.Timers;
using CalsaFen;
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;
using Common.Helpers;
using static Common.Utahsystem;
using Slf;

using BrilaTor;
using static BrilaTor.DataTunnelCommon;
using HandlerUtils;
using Common.Interfaces;
using HandlerUtils.ConfigSections;
using Common;
using RoomRSmartQ;

using SavedValueFile = System.Collections.Generic.Dictionary<RmrProtocol_V10.Constants.EPayloadType,
                                                             System.Collections.Generic.List<string>>;

using EPARoomR_V3Common = EPATimp2RoomR_V3.EPPT2RoomRCommon;

using EPARoomR_V4Common = SellaTia.EPPT2RoomRCommon;

using EPARoomR_V5Common = CyviVia.EPPT2RoomRCommon;

using EPARoomR_V6Common = VelviRix.EPPT2RoomRCommon;

namespace EPADeviceHandler
{
    public partial class EPADeviceHandler : IAMDeviceFamilyHandler, IConversionDataTunnel, IDataTunnelExtension, ISendCollectionOfLiveValues, IRequestExternalNamespace, ISerializeTranslation, IDisposable, IProgressProvider, IHaveIRCommandReceive, IDataTunnelDiscoveredDataExtention
    {
        #region Constants

        // New Line triggers for processing
        private const string SWCON_DIR = "swcon_dir.txt";
        private const string LIVE_DIR = "live_dir.txt";
        private const string LIVE_DIR_TGZ = "live_all.tgz";
        private const string LOG_DIR = "syslog_dir.txt";
        private const string LOG_DIR_TGZ = "syslog_all.tgz";

        private const string FWUPDATE_DOWNLOAD_MSG = "Starting";
        private const string FWUPDATE_FILETRANSFER_DONE_MSG = "Updating";
        private const string FWUPDATE_REQUIRES_REBOOT = "Requires reset";
        private const string BFMUPDATE_DOWNLOAD_FLASH = "Writing to FLASH";
        private const string BFMUPDATE_DOWNLOAD_DONE = "FLASH PROGRAMMED W/ MDO";
        private const string BFMUPDATE_NOPLINK_DEVICES = "No PLink Devices";
        private const string BFMUPDATE_NOPLINK_DEVICES2 = "No Matching PLink Devices";
        private const string VBOX_REQUEST_MSG = "vboxtable.txt";
        private const string NETWORK_REQUEST_MSG = "network.txt";
        private const string DOES_NOT_SUPPORT_NETWORKINFO = "4.5.";
        private const string VBOX_SYSNUM_REQUEST = "SBSTable.txt";
        private const string LIVE_PLINKDEVICES_REQUEST = "PLinkDevices.txt";
        private const string DANTE_REQUEST_MSG = "DanteLabels.txt";
        private const string BOXLV_REQUEST_MSG = "boxLV";
        private const string ENPOINT_REQUEST_MSG = "endpoint";
        private const string MATRIX_REQUEST_MSG = "matrix";
        private const string OLDBFMFILENAME = "bf_mic";
        private const string FWUPDATE_MISSING_FILE = "ERROR Missing File";

        private const string DEVICE_FIRMWARE_VERSION    = "DEVICE_FIRMWARE_VERSION";
        private const string BEAMFORMER_FIRMWARE_VERSION = "BEAMFORMER_FIRMWARE_VERSION";

        private const string PLINKDEVICE_FIRMWARE_UPDATE_SUCCESS = "SUCCESS";
        private const string RUN_STR = "Run";
        
        private const int _fileTransferBlockSize = 8192;
        private const string BADFIRMWARE_VERSION = "INCOMPATIBLE_FIRMWARE_VERSION";
        private  const string NOT_THIS_DEVICE = "NOT ON THIS MODEL";
        private const int THROTTLE_THRESHOLD = 50;
        private const int THROTTLE_AMOUNT = 25;
        private const string INCOMPATIBLEVERSION = "INCOMPATIABLE_VERSION";
        private string[] badVersionIpIssue = new string[] { "4.5.16.0","4.5.17.0","4.5.18.0","4.5.19.0","4.5.20.0","4.5.21.0"};

        private readonly Dictionary<UInt16, ushort[]> ipInfoEPAConstants = new Dictionary<UInt16, ushort[]>()
        {
            { 6, new ushort[] { 1, 2, 12, 13, 14, 15, 16 } }
        };
        #endregion

        #region Attributes

        private readonly object _livevalueslocker = new object();
        private readonly object _operationalTimerLock = new object();
        /// <summary>
        /// Guards _sendQueue. SendCommandToDevice_S enqueues and calls Monitor.Pulse while holding
        /// this lock, so a thread waiting on this monitor wakes for each new packet.
        /// </summary>
        private readonly object _sendlocker = new object();
        private readonly object _recvLocker = new object();
        private readonly object getProjectLock = new object();
        /// <summary>
        /// A one-slot semaphore, so at most one holder at a time.
        /// </summary>
        private SemaphoreSlim _lvContextLock = new SemaphoreSlim(1, 1);
        private HandlerUtils.TempDirectoryMgr _connTempDir;
        /// <summary>
        /// string.Format joins DataPath and the folder name with no separator between them. The
        /// constructor assigns the same three values again.
        /// </summary>
        private readonly string LORNEDEX_CSVTranslation = string.Format("{0}{1}", Utahsystem.DataPath, "CSVTranslation");
        private readonly string SAVEDLIVEVALUESDIRECTORY = string.Format("{0}{1}", Utahsystem.DataPath, "SavedLiveValues");
        private readonly string SAVEDCSVTRANSLATTIONDIRECTORY = string.Format("{0}{1}", Utahsystem.DataPath, "SavedCSVTranslation");
        /// <summary>
        /// Readonly and set to true in the constructor, so it holds for the whole life of the
        /// instance.
        /// </summary>
        private readonly bool _usingFTP;

        /// <summary>
        /// DisconnectFromDevice waits on this monitor for up to 1000 ms while
        /// _pauseSendQueueProcessing is set. A Pulse on it ends the wait early; without one, the
        /// wait times out.
        /// </summary>
        private readonly object _disconnectWait = new object();

        // semaphores/mutex synchronization
        private bool _haveVBoxTable = false;
        private bool _getProjectReply = false;

        // Threading Control
        private bool _quitSendThread = false;
        
        /// <summary>
        /// ProcessSendPacket raises this for Get_ControlValues, Set_ConfigValues and
        /// Get_ConfigValues, and ConnectToDevice_S clears it. While it is true,
        /// DisconnectFromDevice delays its teardown.
        /// </summary>
        private bool _pauseSendQueueProcessing      = false;

        /// <summary>
        /// Written by every SendCommandToDevice_S call. It is kept on the instance, not with the
        /// queued packet, so each call overwrites the previous value.
        /// </summary>
        private bool _RunMasterInit = true;

        // Objects
        private PushDataContext _pushDataContext = new NullPushContext();
        private ILogger _logger = null;
        private IConversionDataTunnel _conversionDT = null;
        private IProgress<uint> _progressObserver = null;
        private IMeterManagerRFScan _meterManager;
        private System.Timers.Timer _operationTimer = null;
        /// <summary>
        /// Exposed read-only through VTable.
        /// </summary>
        private CVTable _currentVTable = null;
        private List<FileDataContext> _liveValueContexts = new List<FileDataContext>();
        /// <summary>
        /// A non-generic queue of SPacket values. It is only touched under _sendlocker on the
        /// enqueue side.
        /// </summary>
        private Queue _sendQueue = null;
        /// <summary>
        /// Built once in the constructor. Teardown clears it but does not recreate it, so the same
        /// queue instance serves later connections.
        /// </summary>
        private RoomRSmartQueue _recvQueue = null;
        private Thread _sendThread = null;
        /// <summary>
        /// Created by each ConnectToDevice_S from its discovery data, and null before the first
        /// connect. SerializeTranslation makes a temporary one when it is missing.
        /// </summary>
        private HandlerStackContext _handlerContext = null;
        private readonly RequestCountDown<EPayloadType> _etherNetValuesRequest;

        private readonly EPARoomR_V3Common _EPATimpCommon3    = new EPARoomR_V3Common();
        private readonly EPARoomR_V4Common _EPATimpCommon4    = new EPARoomR_V4Common();
        private readonly EPARoomR_V5Common _EPATimpCommon5    = new EPARoomR_V5Common();
        private readonly EPARoomR_V6Common _EPATimpCommon6    = new EPARoomR_V6Common();

        /// <summary>
        /// Chosen per connect by stack major version and reset to null by DisposeConversionDT.
        /// GetMaxSupportedFirmwareVersion returns 0 while it is null.
        /// </summary>
        private IRoomrConverter _Converter                  = null;
        private RoomRSmartQueue _liveValuesRequestQ         = null;
        private HandlerSettings _settings = null;

        #endregion Attributes

        #region Constructors/Destructors

        /// <summary>
        /// Builds the queues and reads the configuration once. The tunnel, converter and context
        /// wait for ConnectToDevice_S.
        /// </summary>
        public EPADeviceHandler()
        {
            LORNEDEX_CSVTranslation = string.Format("{0}{1}", Utahsystem.DataPath, "CSVTranslation");
            SAVEDLIVEVALUESDIRECTORY = string.Format("{0}{1}", Utahsystem.DataPath, "SavedLiveValues");
            SAVEDCSVTRANSLATTIONDIRECTORY = string.Format("{0}{1}", Utahsystem.DataPath, "SavedCSVTranslation");

            _usingFTP = true;

            _logger = LoggerService.GetLogger("network.handler");

            // Both RoomRSmartQueue instances are created with FilterCommands enabled.
            _recvQueue = new RoomRSmartQ.RoomRSmartQueue() { FilterCommands = true };
            _sendQueue = new Queue();
            _liveValuesRequestQ = new RoomRSmartQ.RoomRSmartQueue() { FilterCommands = true };

            _Converter = null;

            // This configuration is read again at the start of each connect, so changes take
            // effect on the next connection.
            _settings = HandlerUtils.HandlerUtils.RefreshAndGetConfiguration();

            _etherNetValuesRequest = new RequestCountDown<EPayloadType>();
        }
        /// <summary>
        /// The finalizer passes false, so the managed teardown is skipped. Only
        /// ReleaseUnmangedResources runs, and its body is empty.
        /// </summary>
        ~EPADeviceHandler()
        {
            Dispose(false);
        }
        public void Dispose()
        {
            Dispose(true);
            // The full cleanup has already run, so the finalizer is suppressed.
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseManagedResources();
            }
            ReleaseUnmangedResources();
        }

        /// <summary>
        /// Called both from Dispose(true) and from DisconnectDataTunnel, so it can run after a
        /// disconnect and again on dispose. It clears the receive queue at Exit priority, raises
        /// _quitSendThread, empties the send queue, disposes the meter manager, releases the tunnel
        /// and deletes the connection's temp directory.
        /// </summary>
        private void ReleaseManagedResources()
        {
            Console.WriteLine("Releasing Managed Resources");
            _recvQueue.ClearQueue(RoomRSmartQueue.EPriority.Exit);
            _quitSendThread = true;
            ClearSendQueue();

            // The meter manager only exists after a connect, so the null test covers a handler
            // that never connected.
            if (_meterManager != null) _meterManager.Dispose();

            // Unhooks the tunnel's events and nulls _conversionDT and _Converter.
            // DisconnectFromDevice's own DisposeConversionDT call that follows then finds no
            // tunnel.
            DisposeConversionDT();

            // The temp directory is created per connection, so it is null if no connect has
            // happened.
            if (_connTempDir != null)
                _connTempDir.DeleteConnectionTempDir();
        }

        private void ReleaseUnmangedResources()
        {
        }
        #endregion Constructors/Destructors

        #region Events

        public event DataTunnelCommon.DataReceivedDelegate_S DataReceived_S;
        public event DataTunnelCommon.DisconnectedDelegate DeviceDisconnected_S;

        /// <summary>
        /// Notification of receipt of data in group of objects format
        /// </summary>
        public event CollectionOfLiveData_Receive LiveDataReceive;

        /// <summary>
        /// Notification of receipt of data in group of objects format
        /// </summary>
        public event DataTunnelCommon.IHaveIRCommandInterfaceDelegate IRCommandReceive;

        #endregion Events

        #region Properties

        /// <summary>
        /// Kernel to SET by client! Not interal!
        /// </summary>
        public CKernel Kernel
        {
            get
            {
                // Forwards to the current tunnel. It reads null before a connect or after the
                // tunnel is disposed.
                if (_conversionDT != null)
                    return _conversionDT.Kernel;

                return null;
            }
            set
            {
                // With no tunnel, the assigned kernel is dropped, not stored.
                if(_conversionDT!=null)
                    _conversionDT.Kernel = value;
            }
        }

        public CVTable VTable
        {
            get
            {
                return _currentVTable;
            }
            // The setter has an empty body, so assignments have no effect. The value always comes
            // from _currentVTable.
            set { }
        }

        /// <summary>
        /// List of superDataTypes to Data type mapping
        /// </summary>
        public Dictionary<string, EDataType> GroupTypes
        {
            get
            {
                // Same forwarding as Kernel: null without a tunnel, and a set is dropped when
                // there is none.
                if (_conversionDT != null)
                {
                    return _conversionDT.GroupTypes;
                }

                return null;
            }
            set
            {
                if (_conversionDT != null)
                {
                    _conversionDT.GroupTypes = value;
                }
            }
        }

        #endregion Properties
        #region Public Methods

        /// <summary>
        /// Registration of IProgress override because Import can take time.
        /// </summary>
        /// <param name="pObserver"></param>
        public void Receive(IProgress<uint> pObserver)
        {
            // Only one observer is kept; a later call replaces the earlier one.
            _progressObserver = pObserver;
        }

        /// <summary>
        /// Asynchronous handling of data
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="connectionString"></param>
        /// <param name="data"></param>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public DataTunnelCommon.EStatusValue ConnectToDevice_S(C1LocatorCommon.EDeviceType devType, string connectionString, C1Packet.SPacket data, string userName = "", string password = "")
        {
            // Forwards with no discovery data, so HandlerStackContext is built from null.
            return ConnectToDevice_S(devType, connectionString, data, userName, password, null);
        }

        /// <summary>
        /// The highest firmware major version that the connection's converter supports; 0 before
        /// a connect has picked one.
        /// </summary>
        public int GetMaxSupportedFirmwareVersion()
        {
            // After a disconnect, DisposeConversionDT resets _Converter, so this returns 0 again.
            return _Converter == null ? 0 : _Converter.GetMaxSupportedFirmwareVersion();
        }

        /// <summary>
        /// Asynchronous handling of data
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="connectionString"></param>
        /// <param name="data"></param>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public DataTunnelCommon.EStatusValue ConnectToDevice_S(C1LocatorCommon.EDeviceType devType, string connectionString, C1Packet.SPacket data, string userName = "", string password = "", IBasicDiscoveryData discoveryData = null)
        {
            // Configuration is reloaded on each connect, so settings such as ConnectionTimeout use
            // current values.
            _settings = HandlerUtils.HandlerUtils.RefreshAndGetConfiguration();

            _logger.Debug("[EPADeviceHandler][ConnectToDevice_S] -- connecting to {0} of type {1}", connectionString, devType);

            // The context is built from the discovery data, and its StackEPAVersion decides which
            // converter is used.
            _handlerContext = new HandlerStackContext(discoveryData);
            // Versions are tested from highest to lowest, with no upper bound. Major 7 or 6 gives
            // VelviRix, 5 gives CyviVia, 4 gives SellaTia and 3 gives the V3 converter. Exactly 2
            // gives BraveRex, and anything lower, such as 0 or 1, gives the V1 converter. For
            // example, a stack reporting 5.2 gets CyviVia.
            if(_handlerContext.StackEPAVersion.Major>=6)
            {
                _Converter = new VelviRix.EPAT2RoomR();
            }
            else if (_handlerContext.StackEPAVersion.Major >= 5)
            {
                _Converter = new CyviVia.EPAT2RoomR();
            }
            else if (_handlerContext.StackEPAVersion.Major >= 4)
            {
                _Converter = new SellaTia.EPAT2RoomR();
            }
            else if (_handlerContext.StackEPAVersion.Major >= 3)
            {
                _Converter = new EPATimp2RoomR_V3.EPAT2RoomR();
            }
            else if(_handlerContext.StackEPAVersion.Major == 2)
            {              
                    _Converter = new BraveRex.EPAT2RoomR();
            }
            else
            {
                 _Converter = new EPATimp2RoomR_V1.EPAT2RoomR();
            }
            // A new temp directory is created per connection. ReleaseManagedResources deletes it
            // on teardown.
            _connTempDir = new TempDirectoryMgr(UtahConsoleApp.ePB);
            _connTempDir.CreateConnectionTempDir();
            // The tunnel receives both the converter and the version that chose it, so both agree
            // for the life of the connection.
            _conversionDT = new ConversionDataTunnel(_Converter, devType, _handlerContext.StackEPAVersion);

            // Only one inbound path is hooked. A tunnel that raises IR commands never gets
            // DataReceived_S subscribed. DisposeConversionDT repeats this same type test so it
            // unhooks the handler that was actually attached.
            if (_conversionDT is IHaveIRCommandReceive dt)
            {
                dt.IRCommandReceive += IReceiveIRCommands;
            }
            else
            {
                _conversionDT.DataReceived_S += DataTunnelDataReceivedHandler;
            }
            _conversionDT.DeviceDisconnected_S += HandleDisconnectEvent;
            // Clears VTable data and the kernel left by an earlier connection. Kernel's setter now
            // forwards to the new tunnel.
            ClearVTableData();
            Kernel = null;
            // The `as` cast yields null if the tunnel is not a DataTunnel, and that null is what
            // the meter manager receives.
            _meterManager = new TNMeterManager(_conversionDT as DataTunnel);

            // The same user name and password serve both the normal and the FTP credentials.
            _handlerContext.Credentials = new NetworkCredential(userName, password);
            _handlerContext.FTPCredentials = new NetworkCredential(userName, password);
            _handlerContext.BasicDiscoveryData = discoveryData;
            _handlerContext.StackAddress = connectionString;
            // The state becomes connecting before the tunnel connect call, and MessageDeliverable
            // in ProcessSendPacket checks packets against this state.
            _handlerContext.ChangeState(StackState.STATE1_CONNECTINGTOUNIT, false);

            // The context constructor already received discoveryData. This only copies it into
            // DiscoveryData when one was supplied.
            if (discoveryData != null)
            {
                _handlerContext.DiscoveryData = discoveryData;
            }
            // These flags are reset so that a handler reused after a disconnect, which set
            // _quitSendThread, can process its send queue again.
            _haveVBoxTable = false;
            _quitSendThread = false;
            _pauseSendQueueProcessing = false;
       
            // The timeout is armed before the connect call, so ConnectionTimeoutElapsed is set up
            // even if the tunnel connect takes a long time.
            SetupOperationalTimeout(ToMilliseconds(_settings.ConnectionTimeout), ConnectionTimeoutElapsed);
            ReportProgress(ProgressEvents.ConnectToDevice_FTPConnectionStart);

            // Success from the tunnel only means the connect was started, so it is reported as
            // Pending. Any other status, such as a failure, is returned unchanged.
            var retVal = _conversionDT.ConnectToDevice_S(devType, connectionString, data, userName, password);
            if (retVal == DataTunnelCommon.EStatusValue.Success)
            { retVal = DataTunnelCommon.EStatusValue.Pending; }
            return retVal;
        }

        /// <summary>
        /// Asynchronous handling for disconnected state
        /// </summary>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        public DataTunnelCommon.EStatusValue DisconnectFromDevice(string connectionString)
        {
            // A null discoveryData is not used by the overload below.
            return DisconnectFromDevice(connectionString, null);    //null discoverydata is for back compat only
        }

        /// <summary>
        /// Asynchronous handling for disconnected state
        /// </summary>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        public DataTunnelCommon.EStatusValue DisconnectFromDevice(string connectionString, IBasicDiscoveryData discoveryData = null)
        {
            // Reads _handlerContext.CurrentState, so a connect (or SerializeTranslation) must have
            // created the context first.
            _logger.Debug("[EPADeviceHandler][DisconnectFromDevice] Received Disconnect from App. Handler State is {0}", _handlerContext.CurrentState);
            if (_pauseSendQueueProcessing)
            {
                _logger.Debug("[EPADeviceHandler][DisconnectFromDevice] Received Disconnect from App. Handler State is {0} delaying disconnect.", _handlerContext.CurrentState);
                // Monitor.Wait releases _disconnectWait while waiting. It returns false after 1000
                // ms with no Pulse, and the disconnect goes ahead in both cases.
                lock (_disconnectWait) //max wait time 1000 ms.
                {
                    if (!Monitor.Wait(_disconnectWait, 1000))
                    {
                        _logger.Warn("[EPADeviceHandler][DisconnectFromDevice] disconnect wait exceeded timeout DISCONNECTING.");
                    }
                    else
                        _logger.Debug("[EPADeviceHandler][DisconnectFromDevice] disconnect wait NOT exceeded timeout DISCONNECTING.");
                }
            }
            
            // Stays NoDataTunnelAvailable when no tunnel exists, because only the tunnel's own
            // disconnect result replaces it.
            DataTunnelCommon.EStatusValue retValue = DataTunnelCommon.EStatusValue.NoDataTunnelAvailable;

            // Stop meter Manager
            if (_meterManager != null)
                _meterManager.Stop(EStopMeterTypes.RecorderMeter);

            // Runs whether or not a tunnel exists, and before the tunnel is told to disconnect.
            DisconnectStateBehavior(connectionString, "Disconnected by remote device.", EPayloadType.InvalidPayloadNumber);

            if (_conversionDT != null)
            {
                // The tunnel reports this disconnect back; in this state HandleDisconnectEvent
                // leaves the tear-down to this method.
                _handlerContext.ChangeState(StackState.Disposing, false);
                // Disconnect the DataTunnel and proceed
                retValue = _conversionDT.DisconnectFromDevice(connectionString);
            }

            // After the tunnel disconnect, the state becomes STATEDISCONNECTED and the managed
            // resources are released. That release already nulls _conversionDT, so the next call
            // only clears VTable data again.
            DisconnectDataTunnel();
            DisposeConversionDT();
            return retValue;
        }

        private void DisconnectDataTunnel()
        {
            _handlerContext.ChangeState(StackState.STATEDISCONNECTED, false);
            ReleaseManagedResources();
        }

        /// <summary>
        /// Repeated calls are harmless to the shown state: a second call finds _conversionDT null,
        /// skips the unhooking, disposes nothing and clears VTable data.
        /// </summary>
        private void DisposeConversionDT()
        {
            if (_conversionDT != null)
            {
                if (_conversionDT is IHaveIRCommandReceive dt)
                {
                    dt.IRCommandReceive -= IReceiveIRCommands;
                }
                else
                {
                    _conversionDT.DataReceived_S -= DataTunnelDataReceivedHandler;
                }
                _conversionDT.DeviceDisconnected_S -= HandleDisconnectEvent;
            }
            (_conversionDT as IDisposable)?.Dispose();
            _conversionDT = null;
            _Converter = null;
            ClearVTableData();
        }

        /// <summary>
        /// Send command asynchronously to device, running the master initialization after a push
        /// </summary>
        public DataTunnelCommon.EStatusValue SendCommandToDevice_S(string connectionString, DataTunnelCommon.EDataType dataType, C1Packet.SPacket data)
        {
            // Master initialization defaults to on for this overload.
            return SendCommandToDevice_S(connectionString, dataType, data, true);
        }

        /// <summary>
        /// Send command asynchronously to device; the handler picks the device type it forwards with
        /// </summary>
        public DataTunnelCommon.EStatusValue SendCommandToDevice_S(C1LocatorCommon.EDeviceType devtype, string connectionString, DataTunnelCommon.EDataType dataType, C1Packet.SPacket data)
        {
            // devtype is not passed on. ProcessSendPacket always forwards with E_ePB.
            return SendCommandToDevice_S(connectionString, dataType, data);
        }

        /// <summary>
        /// Send command asynchronously to device
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="dataType"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public DataTunnelCommon.EStatusValue SendCommandToDevice_S(string connectionString, DataTunnelCommon.EDataType dataType, C1Packet.SPacket data, bool runMasterInit)
        {
            _RunMasterInit = runMasterInit;
            lock (_sendlocker)
            {
                // Enqueue and Pulse share one critical section, so a waiter cannot miss a packet
                // added between its queue check and its wait.
                _sendQueue.Enqueue(data);
                Monitor.Pulse(_sendlocker);
            }

            // Called on every send, after the lock is released.
            StartSendThread();

            // Runs after the packet is already queued, so it does not delay enqueueing.
            DecodeGetValueCmd(data);

            if (_settings.LogQueueing)
            {
                _logger.Debug("[EPADeviceHandler][SendCommandToDevice_S] PULSE enqueue. Queue count is {0}", _sendQueue.Count);
            }
            // The packet has only been queued here, which the communication managers take as
            // sent; the actual send result comes from ProcessSendPacket on the send thread.
            return DataTunnelCommon.EStatusValue.Success;
        }

        /// <summary>
        /// Process send command can pass through with conversion. Take note of send MUTEX that is user by each send process. 
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="dataType"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public DataTunnelCommon.EStatusValue ProcessSendPacket(string connectionString, DataTunnelCommon.EDataType dataType, C1Packet.SPacket data)
        {
            // This is the default result: it is used when decoding fails, or when a packet is
            // handled locally without any case setting a result.
            var retValue = DataTunnelCommon.EStatusValue.DataSendFailed;
            bool handled = false;

            // The decoder yields null for packets it cannot classify. Those fail at once, before
            // any state check or tunnel access.
            Tuple<EPayloadType, object> payloadInfo = Common.Helpers.Decoder.CommandDecoder(data);
            if (payloadInfo == null)
            {
                _logger.Error($"[EPADeviceHandler][connectString] sending a unknown type {dataType} DATASENDFAILED");
                return retValue;
            }

            // A payload that is not deliverable in the current state returns Failure, not
            // DataSendFailed, and neither the tunnel nor any local handler sees it.
            if (!MessageDeliverable(_handlerContext.CurrentState, payloadInfo.Item1, true))
            {
                if (_settings.LogQueueing)
                {
                    _logger.Debug("[EPADeviceHandler][ProcessSendPacket] {0} msg queued until handler has exited current state.", (EPayloadType)data.Payload.Header.PayloadType);
                }
                return DataTunnelCommon.EStatusValue.Failure; ;
            }
            _logger.Debug("[EPADeviceHandler][ProcessSendPacket] {0} msg to the device.", (EPayloadType)data.Payload.Header.PayloadType);

            // Cases that set handled are dealt with here and never reach the tunnel. All other
            // payload types fall through to the tunnel below, sometimes after logging or setting a
            // flag.
            switch ((EPayloadType)data.Payload.Header.PayloadType)
            {
                // An invalid payload number counts as a successful send with nothing transmitted.
                case EPayloadType.InvalidPayloadNumber:
                    {
                        retValue = DataTunnelCommon.EStatusValue.Success;
                        handled = true;
                        break;
                    }

                // Live value requests are answered by SendLiveValuesRequest, not by passing the
                // packet through.
                case EPayloadType.Get_LiveValuesRequest:
                    {
                        retValue = SendLiveValuesRequest(connectionString);
                        handled = true;
                        break;
                    }

                case EPayloadType.SendFileToSpecifiedProtocol:
                    {
                        ReportProgress(ProgressEvents.ProcessSendPacket_EPayloadType_SendFileToSpecifiedProtocol);
                        retValue = SendGetLogCommand(connectionString, data);
                        handled = true;

                        break;
                    }

                case EPayloadType.SendFilenameForRequestViaSpecifiedProtocol:
                    {
                        ReportProgress(ProgressEvents.ProcessSendPacket_EPayloadType_SendFilenameForRequestViaSpecifiedProtocol);
                       retValue = SendGetSystemFileRequest(connectionString, data);
                        handled = true;
                        break;
                    }

                case EPayloadType.Get_SystemFileNamesRequest:
                    {
                        ReportProgress(ProgressEvents.ProcessSendPacket_EPayloadType_Get_SystemFileNamesRequest);
                        retValue = PushSDF_Step1(connectionString, data);
                        handled = true;
                        break;
                    }
                case EPayloadType.Set_PLinkDeviceFirmwareUpdateCommand:
                    {
                        ReportProgress(ProgressEvents.ProcessSendPacket_EPayloadType_Set_PLinkDeviceFirmwareUpdateCommand);
                     retValue = SendFirmwareUpdateCmd(connectionString, data);

                        handled = true;
                        break;
                    }

                // Only logged; handled stays false, so the Run command is still forwarded to the
                // tunnel.
                case EPayloadType.Set_RunCommand:
                    {
                        CRunCommand runCmd = new CRunCommand();
                        runCmd.SetPacketData(data);
                        _logger.Info("[EPADeviceHandler] Sending Run Command message to device to run {0} and type {1}", runCmd.CommandName, runCmd.CommandType);
                        break;
                    }
                
                // handled is set even when DisableMeters is true, so the packet is not forwarded.
                // In that case retValue stays DataSendFailed, because nothing assigns it.
                case EPayloadType.Set_MeterManagement:
                    {
                        if (!_settings.DisableMeters)
                        {
                            CMeterCmd smetcmd = new CMeterCmd();
                            smetcmd.SetPacketData(data);
                            _meterManager.MeterRequest(connectionString, smetcmd);
                        }
                        
                            handled = true;
                        
                        break;
                    }

                // Same pattern as metering: with meters disabled, the packet is consumed and the
                // result stays DataSendFailed.
                case EPayloadType.Set_AudioPresenceRecorderControl:
                    if (!_settings.DisableMeters)
                    {
                        CAudioPresenceCmd sapcmd = new CAudioPresenceCmd();
                        sapcmd.SetPacketData(data);
                        _meterManager.AudioPresenceRequest(connectionString, sapcmd);
                    }
                    handled = true;

                    break;
                case EPayloadType.Set_GatePresenceRecorderControl:
                    if (!_settings.DisableMeters)
                    {
                        CGatePresenceCmd sgpcmd = new CGatePresenceCmd();
                        sgpcmd.SetPacketData(data);
                        _meterManager.GatingPresenceRequest(connectionString, sgpcmd);
                    }
                    handled = true;

                    break;

                case EPayloadType.Set_RFScanControl:
                    if (!_settings.DisableMeters)
                    {
                        CRFScanCmd rfScanCmd = new CRFScanCmd();
                        rfScanCmd.SetPacketData(data);
                        _meterManager.RFScanRequest(connectionString, rfScanCmd);
                    }
                    handled = true;

                    break;

                // These payloads set _pauseSendQueueProcessing and are then forwarded. From then
                // on, DisconnectFromDevice waits up to one second before tearing down.
                case EPayloadType.Get_ControlValues:
                case EPayloadType.Set_ConfigValues: 
                case EPayloadType.Get_ConfigValues:
                    _pauseSendQueueProcessing = true;
                    break;

                // Set values are forwarded either way; the decode here only feeds the log when
                // LogSetCommand is on.
                case EPayloadType.Set_ControlValues:
                    {
                        if (_settings.LogSetCommand)
                        {
                            CSetValue setCmd = new CSetValue();
                            setCmd.SetPacketData(data);
                            _logger.Info(HandlerUtils.HandlerUtils.DecodeSetValueCmd(setCmd, 1));
                        }
                    }
                    break;
                // Feedback control is decoded only for the log and always forwarded.
                case EPayloadType.Set_FeedbackControlValue:
                    if (_settings.LogSetCommand)
                    {
                        var feedbackControl = new CFeedbackControl();
                        feedbackControl.SetPacketData(data);
                        _logger.Info($"[EPADeviceHandler] Sending FeedbackControl message to device to FeedbackCommand {feedbackControl.FeedbackCommand}");
                    }
                    break;

                default:
                    break;
            }

            // With no tunnel, even a locally handled result is overwritten. For example,
            // InvalidPayloadNumber first sets Success, then leaves as DataSendFailed.
            if (_conversionDT != null)
            {
                if (!handled)
                {
                    retValue = DataTunnelCommon.EStatusValue.Failure;   // pass the msg on to the dataTunnel
                    _logger.Debug("[EPADeviceHandler][ProcessSendPacket] Sending a {0} message of {1} passing message through NOT handling.", dataType,(EPayloadType)data.Payload.Header.PayloadType);
                    // Forwarded packets always use device type E_ePB, whatever the caller passed
                    // to the devtype overload.
                    retValue = _conversionDT.SendCommandToDevice_S(C1LocatorCommon.EDeviceType.E_ePB, connectionString, dataType, data);
                }
                else
                    _logger.Debug("[EPADeviceHandler]ProcessSendPacket A {0} message of {1} was handled. Status is {2}", dataType, (EPayloadType)data.Payload.Header.PayloadType, retValue);
            }
            else
            {
                _logger.Error("[EPADeviceHandler] No conversion data tunnel handling by return send failure.");
                retValue = DataTunnelCommon.EStatusValue.DataSendFailed;
            }
            return retValue;
        }

        /// <summary>
        /// Can run without a connection. If no handler context exists, a temporary one is created
        /// and removed afterwards, so the handler looks unconnected again.
        /// </summary>
        public bool SerializeTranslation(string sdfPathFileName)
        {
            bool cleanu = false;
            if (_handlerContext == null)
            {
                _handlerContext = new HandlerStackContext();
                cleanu = true;
            }

            // The error code is typed with the VelviRix converter's enum whatever converter the
            // connection uses. The method reports success only when the conversion leaves it at
            // zero.
            VelviRix.EPAT2RoomR.EErrorCodes errorCode = 0;
            // Converts the current VTable, which is null when no connect has produced one.
            this.ConvertSolutionToCSV(this.VTable, sdfPathFileName, ref errorCode);
            if (cleanu)
            {
                _handlerContext = null;
            }
            return errorCode == 0;
        }

      

        #endregion Public Methods

    } // class



} //namespace
