/*
 * Sits between an application and one device connection. Outgoing packets are queued in _sendQueue
 * and drained on the thread pool by ProcessSendPacket, which takes over some payload types (live
 * values, logs, solution get and push, firmware, meters) and passes the rest to the conversion
 * data tunnel. Incoming packets from the tunnel are queued in _inQueue and drained by
 * ProcessPacket, which decodes each one and then forwards it, replaces it or swallows it. The
 * replies drive multi-step work: the connect sequence, the five-step solution push, the log
 * listing and live-value requests. These steps share per-connection state: _conversionDT,
 * _handlerContext, _pushDataContext, the live-value contexts, the device id and type, and the
 * operation timers. ConnectToDevice_S must run first, because it creates the tunnel that nearly
 * every send path depends on.
 */
#region Using Directives

using BrilaTor;
using CalsaFen;
using Common;
using HandlerUtils;
using HandlerUtils.ConfigSections;
using HandlerUtils.FileTransfer;
using RmrProtocol_V10;
using Slf;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Timers;
using Common.Converters;
using Common.Helpers;
using EPPT2RoomR_V3;
using EpptProtocol_V3;
using RoomRSmartQ;
using Common.Interfaces;
using static Common.Utahsystem;
using static RmrProtocol_V10.C1Packet;
using static EPPT2RoomR_V3.RoomRConverter;
using static EPPT2RoomR_V3.EPPT2RoomRCommon;
using Constants = RmrProtocol_V10.Constants;
using RunCmdType = Common.Utahsystem.ERunCmdType;
using Timer = System.Timers.Timer;
#endregion Using Directives

namespace GRHandler
{
    /// <summary>
    /// Holds the state of a single connection at a time. _connectString, _pushDataContext and the
    /// device id and type are fields, so a second ConnectToDevice_S replaces them.
    /// </summary>
    public class GRHandler : IAMDeviceFamilyHandler
    {
    
        #region Local Variables

        /// <summary>
        /// Firmware reply flag. SendFirmwareUpdateCmd sets it to false, and
        /// HandleFirmwareUpdateReply also sets it to false before returning. That method sets it to
        /// true only on a success reply while it is false.
        /// </summary>
        private bool _receivedFURestReq;
        /// <summary>
        /// Block size used by GetFileFromGRBox and TFTPSingleFile. The firmware upload in
        /// SendFirmwareUpdateCmd uses 1024 instead.
        /// </summary>
        private const int TFTP_BLOCKSIZE = 8192;
        /// <summary>
        /// Gate for TranslateLiveValuesToSPacket, which logs an error and translates nothing while
        /// this is false. SetDeviceIDAndType sets it, and the SetValue branch of ProcessPacket sets
        /// it to true for any decoded SetValue reply.
        /// </summary>
        private bool _haveDeviceIdType;

        private ILogger _logger = null;
        /// <summary>
        /// Converter picked in ConnectToDevice_S from the discovery version and handed to the
        /// ConversionDataTunnel constructor.
        /// </summary>
        private IRoomrConverter _Converter;
        /// <summary>
        /// The tunnel that every send goes through. It is null before ConnectToDevice_S and after
        /// DisposeConversionDT. Most senders check for null and return Failure instead of throwing.
        /// </summary>
        private IConversionDataTunnel _conversionDT;

        /// <summary>
        /// Used only by InitConnectionTimeout and CleanupConnectionTimeout. ConnectToDevice_S arms
        /// the shared _operationTimer instead.
        /// </summary>
        private Timer _connectionTimeout;
        /// <summary>
        /// Per-connection temporary directory. Each download creates its own subdirectory under it,
        /// so removing one subdirectory does not remove files belonging to another operation.
        /// </summary>
        private TempDirectoryMgr _connTempDir;
        /// <summary>
        /// Set by Receive. While it is null, ReportProgress does nothing, including the update of
        /// _currentOpertion.
        /// </summary>
        private IProgress<UInt32> _progressObserver;
        /// <summary>
        /// Read once in the constructor. ConnectionTimeout is in seconds and is multiplied by 1000
        /// when the connection timer is armed.
        /// </summary>
        private HandlerSettings _settings;

        private readonly string CLEARONE_TEMP = string.Format("{0}{1}", Utahsystem.DataPath, "Temp");
        private readonly string CLEARONE_CSVTranslation = string.Format("{0}{1}", Utahsystem.DataPath, "CSVTranslation");

        private string _connectionTempDir = string.Empty;
        /// <summary>
        /// Listing file requested when the app asks for the solution. ProcessPacket recognises the
        /// listing reply by comparing this name case-insensitively.
        /// </summary>
        private readonly string SWCON_DIR = "swcon_dir.txt";
        /// <summary>
        /// Archive requested for live values. HandleLiveValuesReply accepts a reply only when its
        /// name contains this string.
        /// </summary>
        private readonly string LIVE_DIR_TGZ = "live_all.tgz";
        /// <summary>
        /// Listing file for logs. SendGetLogCommand overwrites whatever name the app sent with this
        /// value.
        /// </summary>
        private readonly string LOG_DIR = "syslog_dir.txt";
        /// <summary>
        /// Non-null only while a solution push is in progress. PushSDF_Step1 creates it and
        /// CleanupPushContext sets it back to null. Reply handlers use it to tell push traffic
        /// apart from other traffic.
        /// </summary>
        private PushDataContext _pushDataContext;
        /// <summary>
        /// Returned by GetGRDeviceNameFromKernel when the kernel can't be read, or when it does not
        /// hold exactly one device with a non-blank name.
        /// </summary>
        private readonly string _defaultDeviceName = "MYDEVICE";
        /// <summary>
        /// Guards create, restart and dispose of _operationTimer in SetupOperationalTimeout and
        /// CleanupOperationalTimeout.
        /// </summary>
        private readonly object _operationalTimerLock = new object();

        /// <summary>
        /// The live-value request currently being served. GetLiveContext keeps returning it until
        /// ClearCurrentLiveContext disposes it and sets it to null.
        /// </summary>
        private HandlerUtils.FileDataContext _currLiveValuesContext;
        /// <summary>
        /// Waiting live-value requests. AddLiveContext keeps at most one entry here, and both
        /// access methods lock on this queue object.
        /// </summary>
        private Queue<HandlerUtils.FileDataContext> _liveValuesRequests;
        /// <summary>
        /// Decremented once for each log file that ProcessPacket reads and returns to the app.
        /// </summary>
        private int _logFilesReceived;
        /// <summary>
        /// Empty credentials. They are passed to the file transfer only when _usingFTP is true.
        /// </summary>
        private NetworkCredential _handlerCredentails;
        private IMeterManagerTimp _meterManager;
        /// <summary>
        /// Set to false in the constructor. It chooses the credentialed FileTransfer constructor in
        /// the download, upload and firmware paths.
        /// </summary>
        private bool _usingFTP;
        /// <summary>
        /// A value of -1 means unknown. SetValue replies or the Kernel setter replace it, and
        /// ClearDeviceIDandType restores -1.
        /// </summary>
        private int _deviceType = -1;
        private int _deviceId = -1;
        /// <summary>
        /// Tracks the stack state (WaitingConnect, Idle, Pushing and so on), the credentials, the
        /// stack address, the command port and the VTable built at connection time.
        /// </summary>
        private HandlerStackContext _handlerContext = new HandlerStackContext();
        /// <summary>
        /// Timer field shared by SetupOperationalTimeout (the connection timeout) and
        /// SetupGeneralOperationTimeout. It is null when no operational timeout is armed.
        /// </summary>
        private Timer _operationTimer;
        /// <summary>
        /// Armed by PushSDF_Step4 for the activation phase and stopped by HandleRunCommandReply or
        /// by its own elapsed handler.
        /// </summary>
        private Timer _activationtionTimer;
        private double ACTIVATION_TIMEOUT = 240000; // 4 minutes
        private double COMMAND_TIMEOUT = 240000; // 4 minutes
        /// <summary>
        /// Last progress event passed to the observer. generalOperationTimeout_Elapsed checks it
        /// against a range of ProgressEvents values.
        /// </summary>
        private ProgressEvents _currentOpertion;
        /// <summary>
        /// Incoming packets from the tunnel wait here. DataTunnelDataReceivedHandler adds them and
        /// ProcessQueue drains them.
        /// </summary>
        private RoomRSmartQueue _inQueue;
        /// <summary>
        /// Outgoing packets from the app wait here. SendCommandToDevice_S adds them and
        /// ProcessSendQueue drains them.
        /// </summary>
        private RoomRSmartQueue _sendQueue;

        /// <summary>
        /// Connection string stored by ConnectToDevice_S and cleared by DisconnectFromDevice. Both
        /// queue drainers use it in place of a per-packet value.
        /// </summary>
        private string _connectString;
        #endregion Local Variables

        #region Constructor

        /// <summary>
        /// Creates no tunnel. Sending, Kernel and GroupTypes do nothing useful until
        /// ConnectToDevice_S has run.
        /// </summary>
        public GRHandler()
        {
            _handlerCredentails = new NetworkCredential("", "");
            _usingFTP = false;
            _logger = LoggerService.GetLogger("network.handler");

            _liveValuesRequests = new Queue<FileDataContext>();

            _inQueue = new RoomRSmartQueue();
            _inQueue.FilterCommands = false;

            _sendQueue = new RoomRSmartQueue();
            _sendQueue.FilterCommands = false;

           // Configuration is refreshed once per handler instance. A changed ConnectionTimeout is
           // picked up only by a new instance.
           _settings = HandlerUtils.HandlerUtils.RefreshAndGetConfiguration();
            _connTempDir = new TempDirectoryMgr(UtahConsoleApp.GRHandler);
        }

        #endregion Constructor

        #region Destructor

        /// <summary>
        /// Reaches only ReleaseUnmangedResources, which is empty. Managed objects such as the
        /// tunnel and the meter manager are released only through an explicit Dispose.
        /// </summary>
        ~GRHandler()
        {
            // Finalizer calls Dispose(false)
            Dispose(false);
        }

        #endregion

        #region Dispose Methods

        // Public implementation of Dispose pattern callable by consumers.
        public void Dispose()
        {
            // SuppressFinalize follows the full release so the finalizer does not run
            // Dispose(false) afterwards.
            Dispose(true);
            GC.SuppressFinalize(this);

        }

        /// <summary>
        /// Protected implementation of Dispose pattern.
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // When false (the finalizer path), other managed objects may already be finalized, so
            // they are not touched.
            if (disposing)
            {

                // Handle Managed Resources
                ReleaseManagedResources();

            }

            ReleaseUnmangedResources();

        }

        /// <summary>
        /// Also called from DisconnectDataTunnel, so it runs on every full disconnect as well as on
        /// Dispose. It disposes the meter manager and the queued live-value contexts, deletes the
        /// temp directory, empties both packet queues, and unhooks and disposes the tunnel.
        /// </summary>
        private void ReleaseManagedResources()
        {
            Console.WriteLine("Releasing Managed Resources");

            // Call .Dispose() on other objects owned by this instance.
            if (_meterManager != null)
            {
                _meterManager.Dispose();
            }
            //Dispose of all the points queue
            for (int i = 0; i < _liveValuesRequests.Count; i++)
            {
                // Each dequeued FileDataContext is disposed as it is removed. The Clear call below
                // empties whatever the loop left.
                IDisposable req = _liveValuesRequests.Dequeue();
                if(req != null)
                    req.Dispose();
            }

            _connTempDir.DeleteConnectionTempDir();

            _liveValuesRequests.Clear();
            _inQueue.ClearQueue();
            _sendQueue.ClearQueue();
            if (_conversionDT != null)
            {
                // Handlers are removed before Dispose so a late event from the tunnel cannot run
                // ProcessQueue against a handler being torn down.
                _conversionDT.DataReceived_S -= DataTunnelDataReceivedHandler;
                _conversionDT.DeviceDisconnected_S -= HandleDisconnectEvent;
                IDisposable cDT = _conversionDT as IDisposable;
                if (cDT != null)
                    cDT.Dispose();
            }

            if (_connTempDir != null)
            {
                _connTempDir.DeleteConnectionTempDir();
            }

        }

        private void ReleaseUnmangedResources()
        {
        }


        #endregion

        #region Events

        /// <summary>
        /// Raised with packets for the app. These are forwarded device replies, replacement replies
        /// built here, or failure packets built on timeout and disconnect.
        /// </summary>
        public event DataTunnelCommon.DataReceivedDelegate_S DataReceived_S;

        /// <summary>
        /// Raised from HandleDisconnectEvent when the tunnel reports a disconnect, and from
        /// HandleSystemDefaultOrReset.
        /// </summary>
        public event DataTunnelCommon.DisconnectedDelegate DeviceDisconnected_S;

        /// <summary>
        /// Carries a whole translated file of live values with its LiveValuesType. For the
        /// vboxtable at connect time, a missing subscriber makes ProcessPacket raise DataReceived_S
        /// once per packet instead.
        /// </summary>
        public event CollectionOfLiveData_Receive LiveDataReceive;

        #endregion Events

        #region Properties

        /// <summary>
        /// Passes through to the tunnel's kernel. It returns null and ignores sets while no tunnel
        /// exists.
        /// </summary>
        public RmrProtocol_V10.CKernel Kernel
        {
            get
            {
                return (_conversionDT != null) ? _conversionDT.Kernel : null;
            }
            set
            {

                if (_conversionDT != null)
                {
                    _conversionDT.Kernel = value;

                    if (value != null)
                    {
                        // Only the first device is read, so a non-null kernel must contain at
                        // least one device. Its id and type become the values used for live-value
                        // translation.
                        CGRDevice device = _conversionDT.Kernel.Devices[0];
                        SetDeviceIDAndType(true, (int)device.DeviceID, (int)device.DeviceType);
                    }
                    else
                    {
                        // Setting null resets the id and type to -1 and marks them unknown, so
                        // live values cannot be translated until SetValue replies arrive.
                        ClearDeviceIDandType();
                    }
                }
            }
        }

        /// <summary>
        /// Passes through to the tunnel. It returns null and ignores sets while no tunnel exists.
        /// </summary>
        public Dictionary<string, Constants.EDataType> GroupTypes
        {
            get
            {
                return (_conversionDT != null) ? _conversionDT.GroupTypes : null;
            }
            set
            {
                if (_conversionDT != null)
                {
                    _conversionDT.GroupTypes = value;
                }
            }


        }

        private int DeviceId { get { return _deviceId; } set { _deviceId = value; } }

        private int DeviceType { get { return _deviceType; } set { _deviceType = value; } }

        /// <summary>
        /// The getter and setter use different objects. Get returns the VTable held in
        /// _handlerContext, which ConnectionSuccess fills from the vboxtable live values. Set
        /// writes to the tunnel's VTable.
        /// </summary>
        public CVTable VTable
        {
            get
            {
                return _handlerContext.StackVTable;

            }
            set
            {
                // Set it only after ConnectToDevice_S has created the tunnel, because
                // _conversionDT is used here without a check.
                _conversionDT.VTable = value;
            }
        }

        #endregion Properties

        #region IAMDeviceFamilyHandler Interface Implementation

        /// <summary>
        /// The observer receives each ProgressEvents value cast to UInt32 through ReportProgress.
        /// </summary>
        public void Receive(IProgress<UInt32> pObserver)
        {
            _progressObserver = pObserver;

        }

        public DataTunnelCommon.EStatusValue ConnectToDevice_S(C1LocatorCommon.EDeviceType devType, string connectionString, RmrProtocol_V10.C1Packet.SPacket data, string userName = "", string password = "")
        {
            // Forwards with discoveryData set to null.
            return this.ConnectToDevice_S(devType, connectionString, data, userName, password, null);
        }

        /// <summary>
        /// Starts an asynchronous connect. The sequence continues in ProcessPacket: the Connect
        /// reply calls SendVTableRequest, the vboxtable TransferFile reply is translated, and
        /// ConnectionSuccess raises the final connect packet. A connection timer armed here ends
        /// the attempt if that chain does not finish.
        /// </summary>
        public DataTunnelCommon.EStatusValue ConnectToDevice_S(C1LocatorCommon.EDeviceType devType, string connectionString, RmrProtocol_V10.C1Packet.SPacket data, string userName = "", string password = "", IBasicDiscoveryData discoveryData = null)
        {
            _conversionDT = new ConversionDataTunnel(devType);
            _conversionDT.DataReceived_S += DataTunnelDataReceivedHandler;
            _conversionDT.DeviceDisconnected_S += HandleDisconnectEvent;


            // A fresh queue drops any live-value requests left from an earlier connection.
            _liveValuesRequests = new Queue<FileDataContext>();

            // store the connectionString
            _connectString = connectionString;
            // pass progress on to upper layer
            ReportProgress(ProgressEvents.EPPT_ConnectClicked);
            _logger.Debug("[GRHandler][ConnectToDevice_S] -- connecting to {0} of type {1}", connectionString, devType);

            // The EPA version in the discovery data decides the converter and is also passed to
            // the tunnel. discoveryData.Version is read without a check.
            Version version = StackContextUtils.GetEPAVersionNumber(discoveryData.Version);

            //Since there is currently only one convertor it is used for every version.
            if (version.Major == 3)
            {
                _Converter = new GREpptConverter();
            }
            else
            {
                _Converter = new GREpptConverter();
            }

            // This tunnel carries all traffic for the rest of the connection. Its received and
            // disconnected events feed _inQueue and HandleDisconnectEvent.
            _conversionDT = new ConversionDataTunnel(_Converter, devType, version);
            _conversionDT.DataReceived_S += DataTunnelDataReceivedHandler;
            _conversionDT.DeviceDisconnected_S += HandleDisconnectEvent;

            // This will be the kernel that I syn up data to...
            _handlerContext.SetVTable(null);

            // Through the Kernel setter this also calls ClearDeviceIDandType, so the id and type
            // stay -1 until the device answers the GetValue requests sent after the Connect reply.
            Kernel = null; // null creates a frame with initialized data.

            // The meter manager gets the tunnel cast to DataTunnel. The cast gives null if the
            // tunnel is not that type.
            _meterManager = new GRMeterManager(_conversionDT as DataTunnel);
            _handlerContext.Credentials = new NetworkCredential(userName, password);
            _handlerContext.FTPCredentials = new NetworkCredential(userName, password);
            _handlerContext.BasicDiscoveryData = discoveryData;
            _handlerContext.StackAddress = connectionString;
            // WaitingConnect matters later. ConnectionSuccess finishes only in this state, and
            // DisconnectStateBehavior answers a disconnect in this state with a failed connect
            // packet.
            _handlerContext.ChangeState(StackState.WaitingConnect, false);



            // create a temp director
            _connTempDir.CreateConnectionTempDir();

            // Connection Timeout
            SetupOperationalTimeout(_settings.ConnectionTimeout * 1000, new ElapsedEventHandler(ConnectionTimeoutElapsed));
            // The timer armed just above runs for ConnectionTimeout seconds times 1000; a setting
            // of 30 gives 30000 ms. When it elapses, ConnectionTimeoutElapsed disconnects and
            // raises a timed-out connect packet.
            ReportProgress(ProgressEvents.EPPT_ConnectClicked);
            DataTunnelCommon.EStatusValue retVal = _conversionDT.ConnectToDevice_S(devType, connectionString, data, userName, password);

            // Success and Pending are both reported as Pending, because the connection counts as
            // complete only when ConnectionSuccess runs.
            if ((retVal == DataTunnelCommon.EStatusValue.Success) || (retVal == DataTunnelCommon.EStatusValue.Pending))
            {
                return DataTunnelCommon.EStatusValue.Pending;
            }
            else
            {
                // There was an error connecting
                CleanupOperationalTimeout(new ElapsedEventHandler(ConnectionTimeoutElapsed));
                // Any other status is returned unchanged after the connection timer is removed, so
                // the timeout cannot fire for a connect that never started.
                return retVal;
            }

        }

        /// <summary>
        /// Arms a fixed 60000 ms timer on _connectionTimeout that calls ConnectionTimeoutElapsed.
        /// It is separate from the _operationTimer used by ConnectToDevice_S.
        /// </summary>
        private void InitConnectionTimeout()
        {
            // Set the Timeout
            _connectionTimeout = new System.Timers.Timer(60000);
            _connectionTimeout.Elapsed += new System.Timers.ElapsedEventHandler(ConnectionTimeoutElapsed);
            _connectionTimeout.Start();
        }

        /// <summary>
        /// Stops and disposes the timer but leaves the field set, so the disposed instance stays
        /// referenced.
        /// </summary>
        private void CleanupConnectionTimeout()
        {
            // Kill the timeout
            if (_connectionTimeout != null)
            {
                _connectionTimeout.Stop();
                _connectionTimeout.Dispose();
            }
        }

        /// <summary>
        /// Lighter teardown than the two-argument overload. It stops meters, clears the id and
        /// type, deletes the temp directory, clears _connectString and asks the tunnel to
        /// disconnect, but leaves the tunnel hooked up and undisposed. Calls that pass one argument
        /// bind here, because C# prefers the overload that needs no default argument.
        /// </summary>
        public DataTunnelCommon.EStatusValue DisconnectFromDevice(string connectionString)
        {
            _logger.Debug("[GRHandler][DisconnectFromDevice] Received Disconnect from App. Handler State is {0}", _handlerContext.CurrentState);

            if (_meterManager != null)
                _meterManager.Stop(EStopMeterTypes.Disconnect);
            ClearDeviceIDandType();

            // Delete Temp directory for the connection.  We do this here and when we are disposed just to be sure.
            _connTempDir.DeleteConnectionTempDir();
            // After this, packets still waiting in either queue are processed with an empty
            // connection string.
            _connectString = string.Empty;

            if (_conversionDT != null)
            {
              
                return _conversionDT.DisconnectFromDevice(connectionString);
            }
            else
            {
                return DataTunnelCommon.EStatusValue.NoConnection;
            }

        }

        /// <summary>
        /// Sets the state to Disconnected first, so DisconnectStateBehavior and
        /// HandleSystemDefaultOrReset treat later events as coming after the disconnect. It then
        /// releases the per-connection resources through ReleaseManagedResources.
        /// </summary>
        private void DisconnectDataTunnel()
        {

            _handlerContext.ChangeState(StackState.Disconnected, false);
            ReleaseManagedResources();
            for (int i = 0; i < _liveValuesRequests.Count; i++)
            {
                IDisposable req = _liveValuesRequests.Dequeue();
                if (req != null)
                    req.Dispose();
            }
            _liveValuesRequests.Clear();

            if (_meterManager != null)
                _meterManager.Dispose();

            if (_conversionDT != null)
            {
                _conversionDT.DataReceived_S -= DataTunnelDataReceivedHandler;
                _conversionDT.DeviceDisconnected_S -= HandleDisconnectEvent;
            }

            // Delete Temp directory for the connection.  We do this here and when we are disposed just to be sure.
            _connTempDir.DeleteConnectionTempDir();
        }

        /// <summary>
        /// After this, SendToConversionDT returns Failure, Kernel and GroupTypes return null, and a
        /// new ConnectToDevice_S is needed before sending again.
        /// </summary>
        private void DisposeConversionDT() {
            if (_conversionDT != null)
            {
                _conversionDT.DataReceived_S -= DataTunnelDataReceivedHandler;
                _conversionDT.DeviceDisconnected_S -= HandleDisconnectEvent;
            }

            IDisposable cDT = _conversionDT as IDisposable;
            if (cDT != null)
                cDT.Dispose();
            cDT = null;

            _conversionDT = null;
            
        }

        /// <summary>
        /// Returns Pending at once. The real send status is known only inside ProcessSendPacket and
        /// is only logged. Each call schedules one work item, and a work item drains the queue
        /// until it is empty, so a later item may find nothing left.
        /// </summary>
        public DataTunnelCommon.EStatusValue SendCommandToDevice_S(string connectionString, DataTunnelCommon.EDataType dataType, RmrProtocol_V10.C1Packet.SPacket data)
        {
            DataTunnelCommon.EStatusValue ret = DataTunnelCommon.EStatusValue.Pending;
            _sendQueue.AddItem(data);
            ThreadPool.QueueUserWorkItem(ProcessSendQueue);
            return ret;
        }

        /// <summary>
        /// Queued as the three-argument form; the handler picks the device type it forwards with.
        /// </summary>
        public DataTunnelCommon.EStatusValue SendCommandToDevice_S(C1LocatorCommon.EDeviceType devtype, string connectionString, DataTunnelCommon.EDataType dataType, RmrProtocol_V10.C1Packet.SPacket data)
        {
            // devtype is not used. ProcessSendPacket and SendToConversionDT send with
            // EDeviceType.Generic.
            return SendCommandToDevice_S(connectionString, dataType, data);
        }


        /// <summary>
        /// Uses _connectString as it is when the packet is processed, not the string passed when it
        /// was queued.
        /// </summary>
        private void ProcessSendQueue(Object state)
        {
            SPacket? packet = _sendQueue.GetNextItem();
            while (packet != null)
            {
                ProcessSendPacket(_connectString, DataTunnelCommon.EDataType.Command, packet.Value);
                packet = _sendQueue.GetNextItem();
            }
        }


        /// <summary>
        /// Setting passThrough to true marks a packet as handled here, so the original packet is
        /// not also sent to the tunnel. For example, a GetLog packet becomes a LOG_DIR request,
        /// returns Success if that send succeeded, and is never forwarded. Disconnect, RunCommand,
        /// MeterCmd, AudioPresenceCmd and unlisted types leave passThrough false and are forwarded
        /// unchanged.
        /// </summary>
        private BrilaTor.DataTunnelCommon.EStatusValue ProcessSendPacket(string connectionString, BrilaTor.DataTunnelCommon.EDataType dataType, RmrProtocol_V10.C1Packet.SPacket data)
        {
            DataTunnelCommon.EStatusValue retValue = DataTunnelCommon.EStatusValue.Failure;
            bool passThrough = false;

            _logger.Warn("[GRHandler] Enter SendCommandToDevice_S {0} msg to the device.", (Constants.EPayloadType)data.Payload.Header.PayloadType);

            // Call the device converter to pre process the message
            Constants.EPayloadType cmdType = (Constants.EPayloadType)data.Payload.Header.PayloadType;
            switch (cmdType)
            {
                case Constants.EPayloadType.GetLiveValues:
                    //start a timer for Get Live Values
                    ReportProgress(ProgressEvents.EPPT_GetLiveValues);
                    // Queues a live-value context (unless one is already waiting) and requests the
                    // live-values archive. HandleLiveValuesReply handles the reply.
                    retValue = SendLiveValuesRequest(connectionString, true);
                    passThrough = true;
                    break;

                case Constants.EPayloadType.GetLog:
                    ReportProgress(ProgressEvents.GetLog);
                    // retValue becomes Success only when the listing request was accepted.
                    // Otherwise it stays Failure, while the packet is still treated as handled.
                    if (SendGetLogCommand(connectionString, data))
                        retValue = DataTunnelCommon.EStatusValue.Success;
                    passThrough = true;
                    break;

                case Constants.EPayloadType.GetSystemFileCmd:
                    ReportProgress(ProgressEvents.GetSolution);
                    retValue = SendGetSystemFileRequest(connectionString, data);
                    passThrough = true;
                    break;

                case Constants.EPayloadType.SetSystemFileCmd:
                    ReportProgress(ProgressEvents.PushSolution);
                    // Starts the solution push. The following steps are driven by DeleteFiles,
                    // TransferFile, SetSystemFileCmd and RunCommand replies in ProcessPacket.
                    retValue = PushSDF_Step1(connectionString, data);
                    passThrough = true;
                    break;

                case Constants.EPayloadType.FirmwareUpdate:
                    ReportProgress(ProgressEvents.UpdateFirmware);
                    retValue = SendFirmwareUpdateCmd(connectionString, data);
                    passThrough = true;
                    break;

                case RmrProtocol_V10.Constants.EPayloadType.Disconnect:
                    // Meters are stopped before the disconnect packet itself is forwarded below.
                    if (_meterManager != null)
                        _meterManager.Stop(EStopMeterTypes.ConversionMode);

                    _logger.Info("[GRHandler] Sending Disconnect Command message to data tunnel -- passing through");
                    break;

                case RmrProtocol_V10.Constants.EPayloadType.RunCommand:
                    // Decoded only so the command can be logged. The packet is forwarded
                    // unchanged.
                    CRunCommand runCommand = new CRunCommand();
                    runCommand.SetPacketData(data);
                    _logger.Info("[GRHandler] Sending Run Command message to device to run {0} and type {1}", runCommand.CommandName, runCommand.CommandType);
                    break;

                case RmrProtocol_V10.Constants.EPayloadType.MeterCmd:
                    CMeterCmd meterCmd = new CMeterCmd();
                    meterCmd.SetPacketData(data);
                    // The meter manager handles the request and the packet is forwarded as well,
                    // since passThrough stays false. _meterManager is used without a check, so a
                    // connection is required.
                    _meterManager.MeterRequest(connectionString, meterCmd);
                    break;

                case RmrProtocol_V10.Constants.EPayloadType.AudioPresenceCmd:
                     CAudioPresenceCmd apCmd = new CAudioPresenceCmd();
                     apCmd.SetPacketData (data);
                    _meterManager.AudioPresenceRequest(connectionString, apCmd);
                    break;

            }

            // When no tunnel exists, even a handled command returns Failure, overriding the status
            // set in the switch.
            if (_conversionDT != null)
            {
                if (!passThrough)
                {
                    _logger.Warn("[GRHandler] Sending a {0} message of {1} passing message through NOT handling.", dataType, (Constants.EPayloadType)data.Payload.Header.PayloadType);
                    retValue = _conversionDT.SendCommandToDevice_S(C1LocatorCommon.EDeviceType.Generic, connectionString, dataType, data);
                }
                else
                {
                    _logger.Warn("[GRHandler] A {0} message of {1} was handled by the facade. Status is {2}", dataType, (Constants.EPayloadType)data.Payload.Header.PayloadType, retValue);
                }
            }
            else
            {
                _logger.Error("[GRHandler] No conversion data tunnel handling by return send failure.");
                retValue = DataTunnelCommon.EStatusValue.Failure;
            }

            return retValue;
        }

        /// <summary>
        ///  Converts the .sdf file into a number of .csv files.
        /// </summary>
        /// <param name="sdfPathFileName">absolute path and file name of .sdf file</param>
        /// <returns></returns>
        public bool SerializeTranslation(string sdfPathFileName) {

            // Success is judged only from the error code. The directory path that
            // ConvertSolutionToCSV returns is discarded here.
            EErrorCodes errorCodes = EErrorCodes.NoError;
            GRHandler.ConvertSolutionToCSV(sdfPathFileName, ref errorCodes);

            return errorCodes == EErrorCodes.NoError;

        }

        /// <summary>
        /// Writes the CSV files into a directory named CSVTranslation beside the solution file; for
        /// example, a solution at C:\work\sol.sdf produces C:\work\CSVTranslation. It returns that
        /// path, or an empty string when conversion fails or throws. The error detail comes back
        /// through errorCodes.
        /// </summary>
        public static string ConvertSolutionToCSV(string sdfPathFileName, ref EErrorCodes errorCodes)
        {
            ILogger _logger = LoggerService.GetLogger("network.handler");

            string csvDestinationPath = Path.Combine(Path.GetDirectoryName(sdfPathFileName),
                "CSVTranslation");
            if (!Directory.Exists(csvDestinationPath))
            {
                //This is a new path to be created as a Directory
                Directory.CreateDirectory(csvDestinationPath);
            }
            else
            {
                //If this folder exist remove a folder inside this folder it will interfere with the translation
                try
                {
                    // The existing directory is removed and recreated so CSV files from an earlier
                    // conversion do not mix with the new ones. If the delete throws, that is only
                    // logged and conversion still runs.
                    Directory.Delete(csvDestinationPath, true);
                    _logger.Debug("[GRHandler] {0} exists....removing", csvDestinationPath);
                    Directory.CreateDirectory(csvDestinationPath);
                }
                catch (Exception e)
                {
                    _logger.Error(e.ToString());
                }
            }
            bool convert = false;


            try
            {
                // errorCodes is filled by the converter's out parameter. convert stays false if
                // the call throws.
                convert = RoomRConverter.ConvertToCSV(sdfPathFileName, csvDestinationPath, out errorCodes);
            }
            catch (Exception e)
            {
                _logger.Error(
                    "CSV Translation failed due to exception:\n {0}", e);
                csvDestinationPath = string.Empty;
            }
            finally
            {
                // The finally block runs after the catch too. An exception leaves convert false,
                // so the path is emptied in both failure cases.
                if (!convert)
                {
                    _logger.Error("CSV Translation was not successful.");
                    csvDestinationPath = string.Empty;
                }
            }
            return csvDestinationPath;
        }

        #endregion IAMDeviceFamilyHandler Interface Implementation

        #region ConvertionDataTunnel Event Handler Methods

        /// <summary>
        /// Only queues the packet and schedules a drain, so the tunnel's callback returns without
        /// waiting for file transfers. Every argument except the packet is dropped, and
        /// ProcessQueue supplies its own values.
        /// </summary>
        private void DataTunnelDataReceivedHandler(string connectionString, C1LocatorCommon.EDeviceType devType,
            DataTunnelCommon.EStatusValue status, DataTunnelCommon.EDataType dataType,
            RmrProtocol_V10.C1Packet.SPacket packet)
        {
            _inQueue.AddItem(packet);
            ThreadPool.QueueUserWorkItem(ProcessQueue);


        }

        /// <summary>
        /// Replays each packet with _connectString, Core, Success and Command, whatever the tunnel
        /// originally reported.
        /// </summary>
        private void ProcessQueue(Object state)
        {
            SPacket? packet = _inQueue.GetNextItem();
            while (packet != null)
            {
                ProcessPacket(_connectString, C1LocatorCommon.EDeviceType.Core,
       DataTunnelCommon.EStatusValue.Success, DataTunnelCommon.EDataType.Command,
       packet.Value);
                packet = _inQueue.GetNextItem();
            }
        }


        /// <summary>
        /// Decodes the packet, lets the switch decide what the app should see, then raises
        /// DataReceived_S once. A replacement in returnPacket takes priority, otherwise the
        /// original is forwarded if forwardOn is still true. forwardOn starts true, so every case
        /// that leaves both alone forwards the original. Nothing is raised when there is no
        /// subscriber.
        /// </summary>
        private void ProcessPacket(string connectionString, C1LocatorCommon.EDeviceType devType,
            DataTunnelCommon.EStatusValue status, DataTunnelCommon.EDataType dataType,
            RmrProtocol_V10.C1Packet.SPacket packet)
        {
            SPacket? returnPacket = null;

            bool forwardOn = true;
            DataTunnelCommon.EStatusValue sendStatus = DataTunnelCommon.EStatusValue.Failure;

            // Item1 is the payload type and Item2 the decoded command object. Null means the type
            // could not be decoded, and the packet is dropped without being forwarded.
            Tuple<Constants.EPayloadType, object> translatedCommand = Common.Helpers.Decoder.CommandDecoder(packet);
            if (translatedCommand == null)
            {
                _logger.Error("[GRHandler][DataTunnelDataReceivedHandler] Received a unknown type {0} packet from network", packet.Payload.Header.PayloadType);
                return;
            }
            _logger.Info("[GRHandler][DataTunnelDataReceivedHandler] Received a {0} message from network", translatedCommand.Item1);

            // Packets of this mapping type return here, before the switch, and are never
            // forwarded.
            if ((Constants.EPayloadType)packet.Payload.Header.PayloadType == Constants.EPayloadType.DanteMapping) {
                return;
            }

            _logger.Debug("[GRHandler] Received a {0} message of {1} from DataRecievedHandler attempting to translate message.", dataType, translatedCommand.Item1);

            // check for custom handling of the return message.
            switch (translatedCommand.Item1)
            {
                case Constants.EPayloadType.GetLiveValues:
                    CGetLiveValues getLiveValues = translatedCommand.Item2 as CGetLiveValues;
                    forwardOn = false;
                    // The response replaces the device's reply. forwardOn is set to true again
                    // only because a replacement exists.
                    SPacket? response = HandleLiveValuesReply(connectionString, ref sendStatus, getLiveValues);
                    if (response.HasValue)
                    {
                        returnPacket = response;
                        forwardOn = true;
                    }
                    break;

                // Log retrieval comes in two rounds. The reply for the LOG_DIR listing makes this
                // handler request each listed file. Each later reply names one file, which is
                // downloaded, read into a new CGetLog and returned to the app.
                case Constants.EPayloadType.GetLog:
                        CGetLog getLog = translatedCommand.Item2 as CGetLog;
                        if (getLog.SuccessStatus)
                        {
                            // we need to iterate over the log files in syslog_dir.txt and request them.
                            if (LOG_DIR.Equals(getLog.Name, StringComparison.InvariantCultureIgnoreCase))
                            {
                                _logger.Debug("[GRHandler] Received a response to upload log_dir.txt");

                                // The listing is downloaded into its own temp subdirectory, which
                                // is removed once the names are extracted.
                                string tempDir = _connTempDir.CreateTempDirectory();
                                string syslog_dirTxt = GetFileFromGRBox(connectionString, tempDir, getLog.Name);
                                // Names come back joined to tempDir, and Path.GetFileName strips
                                // that again. A listing line "messages,120" is requested as
                                // "messages".
                                IEnumerable<string> logFileNames = ExtractFileListFromFile(tempDir, syslog_dirTxt);
                                if (logFileNames.Count() > 0)
                                {
                                    _logger.Warn("Asking for {0} logs", logFileNames.Count());

                                    foreach (string logFile in logFileNames)
                                    {
                                        var getLogFile = new CGetLog();
                                        getLogFile.Name = Path.GetFileName(logFile);
                                        SendToConversionDT(connectionString, DataTunnelCommon.EDataType.Command, getLogFile.GetPacketData());
                                    }
                                    // The listing reply itself is swallowed. The app sees only the
                                    // replies for the individual files.
                                    forwardOn = false;
                                }
                                else
                                {
                                    // An empty or unreadable listing produces a failure packet
                                    // that replaces the listing reply.
                                    var log = new CGetLog();
                                    log.Message = "There are no log file(s) to retrieve.";
                                    log.SuccessStatus = false;
                                    returnPacket = log.GetPacketData();
                                    forwardOn = true;

                                    ReportProgress(ProgressEvents.Log_Retrieved);
                                }
                                HandlerUtils.TempDirectoryMgr.RemoveTempDirectory(tempDir);
                            }
                            else
                            {
                                // A success reply with a blank name leaves returnPacket unset, so
                                // the original reply is forwarded.
                                if (String.IsNullOrWhiteSpace(getLog.Name))
                                {
                                    _logger.Error("Log file request failed");
                                    getLog.Message = string.Format("Request of the log file from {0} failed.",
                                        connectionString);
                                }
                                else
                                {
                                    string tempDirName = _connTempDir.CreateTempDirectory();
                                    string localFile = GetFileFromGRBox(connectionString, tempDirName, getLog.Name);
                                    if (string.IsNullOrWhiteSpace(localFile))
                                    {
                                        _logger.Error(
                                            "[GRHandler] Transfer of log file {0} has failed from {1}",
                                            getLog.Name,
                                            connectionString);
                                        getLog.Message = string.Format("Transfer of log file {0} has failed from {1}", getLog.Name, connectionString);
                                    }
                                    else if (HaveAccessToFile(localFile))
                                    {
                                        CGetLog newCGetLog = new CGetLog();
                                        newCGetLog.Name = getLog.Name; // returns the log file name
                                        byte[] lValue = HandlerUtils.HandlerUtils.ReadBinaryFile(localFile);
                                        newCGetLog.SystemLogLength = (uint)lValue.Length;
                                        newCGetLog.SystemLog = lValue;
                                        newCGetLog.SuccessStatus = true;
                                        // The file contents replace the device's reply. When the
                                        // transfer or the access test fails, the original reply is
                                        // forwarded.
                                        returnPacket = newCGetLog.GetPacketData();
                                        _logFilesReceived--;
                                    }
                                    HandlerUtils.TempDirectoryMgr.RemoveTempDirectory(tempDirName);
                                }

                                ReportProgress(ProgressEvents.Log_Retrieved);
                            }
                        }
                        else
                        {
                            _logger.Error("[GRHandler] Received Get Log command response SuccessStatus == FALSE");
                            getLog.Message = string.Format("Request of the log file from {0} failed.", connectionString);
                        }
                    
                    break;

                // Solution retrieval comes in two rounds, like logs. The SWCON_DIR listing names
                // the solution file, that file is requested, and its reply is downloaded and
                // returned as a full CGetSystemFileCmd.
                case Constants.EPayloadType.GetSystemFileCmd:
                    CGetSystemFileCmd getSolutionCmd = translatedCommand.Item2 as CGetSystemFileCmd;
                    if (getSolutionCmd.SuccessStatus)
                    {
                        // we need to save the sdf or retrieve the sdf
                        if (SWCON_DIR.Equals(getSolutionCmd.BinaryFilename, StringComparison.InvariantCultureIgnoreCase))
                        {
                            string tempDir = _connTempDir.CreateTempDirectory();
                            string swcon_dirTxt = GetFileFromGRBox(connectionString, tempDir, getSolutionCmd.BinaryFilename);
                            // Only the first listed entry is used. Any further lines in the
                            // listing are ignored.
                            string solutionFileName = ExtractFileListFromFile(tempDir, swcon_dirTxt).FirstOrDefault();
                            if (!string.IsNullOrWhiteSpace(solutionFileName))
                            {
                                var cGetSolutionCmd = new CGetSystemFileCmd();
                                cGetSolutionCmd.BinaryFilename = Path.GetFileName(solutionFileName);
                                // Send a command to retrieve the solution file
                                SendToConversionDT(connectionString, DataTunnelCommon.EDataType.Command, cGetSolutionCmd.GetPacketData());
                                // The listing reply is swallowed while the real file is requested.
                                forwardOn = false;
                            }
                            else
                            {
                                _logger.Info("[GRHandler] There is NOT a SDF to retrieve from the stack.");
                                // No listed file results in a failure packet with the message "NO
                                // SDF" in place of the listing reply.
                                CGetSystemFileCmd nSdf = new CGetSystemFileCmd();
                                nSdf.SuccessStatus = false;
                                nSdf.Message = "NO SDF";
                                returnPacket = nSdf.GetPacketData();
                                ReportProgress(ProgressEvents.RetrieveSolution);
                            }
                        }
                        else
                        {
                            if (String.IsNullOrWhiteSpace(getSolutionCmd.BinaryFilename))
                            {
                                _logger.Error("[GRHandler] Solution file request failed");
                                getSolutionCmd.Message = string.Format("Request of the solution file from {0} failed.", connectionString);
                                ReportProgress(ProgressEvents.RetrieveSolution);
                            }
                            else
                            {
                                string tempDir = _connTempDir.CreateTempDirectory();
                                string solutionFile = GetFileFromGRBox(connectionString, tempDir, getSolutionCmd.BinaryFilename);
                                if (String.IsNullOrWhiteSpace(solutionFile))
                                {
                                    _logger.Error(
                                        "[GRHandler] Transfer of solution file {0} has failed from {1}",
                                        getSolutionCmd.BinaryFilename,
                                        connectionString);
                                }
                                else if (HaveAccessToFile(solutionFile))
                                {
                                    // Replaces the reply with one carrying the whole file. If the
                                    // download fails, the original reply is forwarded instead.
                                    returnPacket = CreateSystemConfigFromFile(solutionFile);
                                }

                                ReportProgress(ProgressEvents.RetrieveSolution);
                                HandlerUtils.TempDirectoryMgr.RemoveTempDirectory(tempDir);
                            }
                        }
                    }
                    else
                    {
                        // A failed device reply is passed on, re-encoded from the decoded command.
                        returnPacket = getSolutionCmd.GetPacketData();
                        _logger.Warn("[GRHandler] Failed to retrieve the solution file from the stack");
                        ReportProgress(ProgressEvents.RetrieveSolution);
                    }
                    break;

                // During a push, a success reply for a name containing .pccm (any case) stores the
                // reply in the push context and moves to activation in PushSDF_Step4. Other
                // success replies are swallowed. A failure reply is replaced by a PushSDF_Failure
                // packet.
                case Constants.EPayloadType.SetSystemFileCmd:
                    CSetSystemFileCmd setSolutionCmd = translatedCommand.Item2 as CSetSystemFileCmd;

                    if (setSolutionCmd.SuccessStatus)
                    {
                        _logger.Debug("[GRHandler] Successfully sent file {0} to the stack.", setSolutionCmd.BinaryFilename);

                        if (setSolutionCmd.BinaryFilename.IndexOf(".pccm", StringComparison.InvariantCultureIgnoreCase) >= 0)
                        {
                            _logger.Debug("[GRHandler] Received device response for SetSystemFile for {0} forwarding to comm mgr.", setSolutionCmd.BinaryFilename);
                            forwardOn = false;
                            if (_pushDataContext != null)
                            {
                                _pushDataContext.SetSysCmdReply = setSolutionCmd;
                            }

                            // Push the SDF file to the stack based on the link status.
                            PushSDF_Step4();
                        }
                        else
                        {
                            // there was a sdf transfer
                            forwardOn = false;
                        }
                    }
                    else
                    {
                        _logger.Error("[GRHandler] Device rejected file {0} with message: {1}", setSolutionCmd.BinaryFilename, setSolutionCmd.Message);
                        returnPacket = PushSDF_Failure(setSolutionCmd.BinaryFilename, string.Format("Device rejected file {0}", setSolutionCmd.BinaryFilename));
                        forwardOn = true;

                    }
                    break;

                case Constants.EPayloadType.FirmwareUpdate:
                    bool fuShouldFwd = true;
                    // HandleFirmwareUpdateReply returns the same packet and may clear forwardOn to
                    // hide the "DOWNLOAD Starting" notice.
                    packet = HandleFirmwareUpdateReply(packet, ref fuShouldFwd);
                    forwardOn = fuShouldFwd;
                    break;



                case Constants.EPayloadType.DeleteFiles:
                    _logger.Warn("[GRHandler] Delete Files response handled and not forwarding.");
                    // Counts delete replies for the push. When every requested type has answered,
                    // it starts PushSDF_Step2. With no push context it returns a failure
                    // SetSystemFile packet.
                    returnPacket = HandleDeleteFileReply(translatedCommand.Item2 as CDeleteFiles);
                    break;

                // Transfer replies are hidden from the app unless they fail. A vboxtable reply
                // completes the connection, a CSV reply for the push archive moves the push to
                // step 3, and a failure becomes a PushSDF_Failure packet.
                case Constants.EPayloadType.TransferFile:
                    forwardOn = false;
                    CTransferFile transferFile = translatedCommand.Item2 as CTransferFile;
                    if (transferFile.SuccessStatus)
                    {
                        if (transferFile.FileType == (byte)EUploadDownloadFileTypes.FILE_TYPE_VBOXTABLE)
                        {
                            // should have vbox table file
                            _logger.Debug("[GRHandler] Received a response to upload vboxtable.txt");

                            // The vboxtable is downloaded into the connection directory itself,
                            // not into a separate temp subdirectory.
                            string vboxTableFile = GetFileFromGRBox(connectionString, _connTempDir.ConnectionDirName, transferFile.Name);
                            Tuple<BrilaTor.LiveValuesType, IEnumerable<SPacket>> liveValues = TranslateLiveValuesToSPacket(vboxTableFile);
 
                            if (liveValues != null && liveValues.Item2.Count() > 0)
                            {
                                // ConnectionSuccess raises the success connect packet itself and
                                // returns null. With forwardOn false, nothing more is forwarded
                                // for this reply.
                                returnPacket = ConnectionSuccess(liveValues.Item2); //simulate a proper connection
                                _logger.Info("[GRHandler] New VTable sending up");
                                if (LiveDataReceive != null)
                                    LiveDataReceive(connectionString, devType, status, dataType, liveValues.Item2, liveValues.Item1);
                                else
                                {

                                  foreach (SPacket p in liveValues.Item2) 
                                    DataReceived_S(connectionString, devType, status, dataType, p);
                                }
                            }
                            else
                            {
                                _logger.Info("[GRHandler]  Connection received vbox table. There were NO live values in the file {0}", vboxTableFile);
                                // A vboxtable that yields no values ends the attempt.
                                // ConnectionFailure sets the state to Disconnected and raises a
                                // failed connect packet.
                                ConnectionFailure(CmnHandlerErrorCodes.WaitingConnectFailed);

                            }
                        }
                        else if (transferFile.FileType == (byte)EUploadDownloadFileTypes.FILE_TYPE_CSV)
                        {
                            _logger.Debug("[GRHandler] Successfully transferred file {0} of type {1} to the stack.", transferFile.Name, (EUploadDownloadFileTypes)transferFile.FileType);
                            if (_pushDataContext != null)
                            {
                                // Only the archive of the current push advances to step 3. Other
                                // CSV transfers are logged and ignored.
                                if (transferFile.Name == Path.GetFileName(_pushDataContext.CsvArchiveName))
                                {
                                    PushSDF_Step3();
                                }
                            }
                        }
                    }
                    else
                    {
                        _logger.Warn("[GRHandler] Failed to  transferred file {0} of type {1} to the stack.", transferFile.Name, (EUploadDownloadFileTypes)transferFile.FileType);
                        _logger.Error("[GRHandler] Failed to Push the file {0}.", transferFile.Name);
                        returnPacket = PushSDF_Failure(transferFile.Name, transferFile.Message);
                        forwardOn = true;

                    }

                    break;

                // These are the answers to the two GetValue requests in SendVTableRequest. The
                // flag is set before the location check, and the reply is still forwarded to the
                // app.
                case Constants.EPayloadType.SetValue:
                    CSetValue setvalue = translatedCommand.Item2 as CSetValue;
                    if (setvalue != null)
                    {
                        HandlerUtils.HandlerUtils.DecodeSetValueCmd(setvalue, 0);
                        CGreenRiver gr = new CGreenRiver();
                        _haveDeviceIdType = true;
                        // The location, the property id and the property type id pick the field.
                        // The value bytes are converted with BytesToObject and then to int.
                        if (gr.GRDevice.LocationID.Equals(setvalue.LocationID))
                        {
                            if (setvalue.PropertyID == CGRDevice.DeviceID_PropertyID)
                                DeviceId = Convert.ToInt32(BytesToObject(setvalue.PropertyTypeID, setvalue.ValueArray));
                            else if (setvalue.PropertyID == CGRDevice.DeviceType_PropertyID)
                                DeviceType = Convert.ToInt32(BytesToObject(setvalue.PropertyTypeID, setvalue.ValueArray));
                        }
                    }
                    break;

                case Constants.EPayloadType.RunCommand:
                    // A null result suppresses forwarding. Otherwise the returned packet replaces
                    // the device's reply.
                    returnPacket = HandleRunCommandReply(connectionString, translatedCommand.Item2 as CRunCommand);
                    if (returnPacket == null)
                        forwardOn = false;

                    break;

                case Constants.EPayloadType.DanteMapping:
                    forwardOn = false;

                    break;

                // forwardOn stays true here, so the device's reply is still forwarded.
                case Constants.EPayloadType.VTableCmd: //Do nothing with VTableCmd response from the device
                    break;
                // The Connect reply is the first step of the connect sequence. On success the
                // command port is stored and SendVTableRequest asks for the id, the type and the
                // vboxtable. On failure the timer is removed and the connection torn down. In both
                // cases the reply is forwarded.
                case Constants.EPayloadType.Connect:
                    ReportProgress(ProgressEvents.EPPT_Connecting2Device);
                    _logger.Warn("[GRHandler] Received a connection reply sending VTable request.");
                    CConnect cConnect = translatedCommand.Item2 as CConnect;
                    // Make sure the connection was a success and send down the vbox file
                    if (cConnect.SuccessStatus)
                    {
                        _logger.Debug("[GRHandler][ProcessReceivedPacket] Received a connection reply sending VTable request.");
                        // Now that we are connected get the data for the live values
                        _handlerContext.CommandPort = cConnect.Connection.CommandPort;
                        SendVTableRequest(connectionString);
                    }
                    else
                    {
                        _logger.Warn("[GRHandler][ProcessReceivedPacket] Received a connection reply connection failure. Failed because {0}", cConnect.Message);
                        _handlerContext.ChangeState();
                        CleanupOperationalTimeout(new ElapsedEventHandler(ConnectionTimeoutElapsed));
                        // With a single argument this binds to the lighter
                        // DisconnectFromDevice(string).
                        DisconnectFromDevice(_handlerContext.StackAddress);
                        ReportProgress(ProgressEvents.EPPT_DeviceConnectFaild);
                    }
                    break;
          
                default:
                    if ((Constants.EPayloadType)packet.Payload.Header.PayloadType != Constants.EPayloadType.DanteMapping)
                    {

                        // The original packet is forwarded because forwardOn is still true.
                        _logger.Info("[GRHandler] Received a {0} message of {1} passing message through NOT handling.", dataType, (Constants.EPayloadType)packet.Payload.Header.PayloadType);
                    }
                    break;

                // C# allows a case after default, and the order has no effect on matching. Reset
                // and SystemDefault are never forwarded; HandleSystemDefaultOrReset disconnects
                // instead.
                case RmrProtocol_V10.Constants.EPayloadType.Reset:
                case RmrProtocol_V10.Constants.EPayloadType.SystemDefault:
                        returnPacket = null;
                        forwardOn = false;
                        HandleSystemDefaultOrReset(connectionString, devType, dataType, translatedCommand.Item1);
                    break;


                
            }
            // default behavior pass the message on up.
            if (DataReceived_S != null)
            {
                // Both conditions test the same thing. A replacement packet always takes priority
                // over forwarding the original.
                if (returnPacket.HasValue && returnPacket.HasValue)
                {
                    DataReceived_S(connectionString, devType, status, dataType, returnPacket.Value);
                }
                else if (forwardOn == true)
                {
                    DataReceived_S(connectionString, devType, status, dataType, packet);
                }
            }

        }


        // helper methods

        private SPacket? HandleLiveValuesReply(string connectionString, ref DataTunnelCommon.EStatusValue sendStatus, CGetLiveValues getLiveValues)
        {
            // Needs a current live-value context and a reply naming the LIVE_DIR_TGZ archive. It
            // downloads and unpacks the archive, translates each top-level file and raises
            // LiveDataReceive for each one, then returns a success packet. Every failure path
            // returns a CGetLiveValues with SuccessStatus false and reports Live_Retrieved so the
            // UI can finish.
            SPacket? returnPacket = null;
            DataTunnelCommon.EStatusValue retVal = DataTunnelCommon.EStatusValue.Success;
            if (getLiveValues != null && getLiveValues.SuccessStatus)
            {

                HandlerUtils.FileDataContext lContext = GetLiveContext();
                // The reply name is matched with Contains, so a path that includes the archive
                // name also matches.
                if (lContext != null && getLiveValues.Name.Contains(LIVE_DIR_TGZ))
                {
                    ReportProgress(ProgressEvents.EPPT_ReceivedLV);
                    // get the directory tree compressed and untar it.
                    string tempDir = _connTempDir.CreateTempDirectory();
                    string localFile = GetFileFromGRBox(connectionString, tempDir, getLiveValues.Name);
                    if (string.IsNullOrWhiteSpace(localFile))
                    {
                        _logger.Error("[GRHandler] LiveValues Step 2 -- Failed to download compressed live values file");
                        CGetLiveValues response = new CGetLiveValues();
                        response.SuccessStatus = false;
                        returnPacket = response.GetPacketData();
                        ReportProgress(ProgressEvents.Live_Retrieved);
                        HandlerUtils.TempDirectoryMgr.RemoveTempDirectory(tempDir);
                        return returnPacket;
                    }

                    // Unpacks into the same temp subdirectory. Only DecompressFailure is treated
                    // as an error here.
                    CmnHandlerReturnCode haveDecompTranslated = HandlerUtils.HandlerUtils.DecompressTranslatedFiles(tempDir, getLiveValues.Name);
                    if (haveDecompTranslated == CmnHandlerReturnCode.DecompressFailure)
                    {
                        _logger.Error("[GRHandler] LiveValues Step 2 -- Failed to decompress live values file");
                        CGetLiveValues response = new CGetLiveValues();
                        response.SuccessStatus = false;
                        returnPacket = response.GetPacketData();
                        ReportProgress(ProgressEvents.Live_Retrieved);
                        HandlerUtils.TempDirectoryMgr.RemoveTempDirectory(tempDir);
                        return returnPacket;
                    }


                    // Only the top level is enumerated. The downloaded .tgz itself sits there too
                    // and is skipped by the check below.
                    foreach (string tgzFile in Directory.EnumerateFiles(tempDir))
                    {
                        if (!tgzFile.Contains(".tgz"))  // watch for recursion
                        {

                            // Convert the live values files in the root of the tgz to s packets
                            Tuple<BrilaTor.LiveValuesType, IEnumerable<SPacket>> liveValues = TranslateLiveValuesToSPacket(tgzFile);

                            if (liveValues != null && liveValues.Item2.Count() > 0)
                            {
                                _logger.Info("[GRHandler] LiveValues Step 3 -- processed live value files and resulted in {0} values.", liveValues.Item2.Count());
                                // Results go only to LiveDataReceive. Without a subscriber the
                                // translated values are not sent anywhere.
                                if (LiveDataReceive != null)
                                    LiveDataReceive(connectionString, C1LocatorCommon.EDeviceType.Core, retVal, DataTunnelCommon.EDataType.Command, liveValues.Item2, liveValues.Item1);
                            }
                            else
                            {
                                _logger.Info("[GRHandler] LiveValues Step 3 -- There were NO live values ");
                            }


                            ReportProgress(ProgressEvents.GettingLiveValuesButtonCaption);

                            // The context is released inside the loop, after each translated file,
                            // and any queued request is sent at once with AddToQ false so it is
                            // not queued a second time.
                            ClearCurrentLiveContext();
                            lContext = GetLiveContext();
                            if (lContext != null)
                            {
                                _logger.Debug("[GRHandler] LiveValues Step 2 -- pulled another context off the queue -- processing");
                                SendLiveValuesRequest(lContext.ConnectString, false);
                            }
                        }
                    }
                    _logger.Debug("[GRHandler] LiveValues Step 2 -- report that we are finished");
                    // Finally send a return message to the app
                    CGetLiveValues rtn = new CGetLiveValues();
                    rtn.SuccessStatus = true;
                    returnPacket = rtn.GetPacketData();
                    ReportProgress(ProgressEvents.Live_Retrieved);
                    HandlerUtils.TempDirectoryMgr.RemoveTempDirectory(tempDir);
                }
                else
                {
                    // Reached both when no request context exists and when the reply names a
                    // different file.
                    _logger.Debug("[GRHandler] LiveValues Step 2 -- lv context is null. THIS IS BAD!!!");
                    _logger.Debug("[GRHandler] LiveValues Step 2 -- There are no live values to retrieve.");
                    CGetLiveValues err = new CGetLiveValues();
                    err.SuccessStatus = false;
                    returnPacket = err.GetPacketData();
                    ReportProgress(ProgressEvents.Live_Retrieved);
                }
            }
            else
            {
                _logger.Error("[GRHandler] LiveValues Step 2 -- Received Get Live Values response SuccessStatus == FALSE");
                // failure send a
                CGetLiveValues error = new CGetLiveValues();
                error.SuccessStatus = false;
                returnPacket = error.GetPacketData();
                ReportProgress(ProgressEvents.Live_Retrieved);
            }
            return returnPacket;
        }

        /// <summary>
        /// Returns the current context, or promotes the head of the queue when there is none. It
        /// returns null when both are empty, which HandleLiveValuesReply treats as nothing to
        /// serve.
        /// </summary>
        private FileDataContext GetLiveContext()
        {
            lock (_liveValuesRequests)
            {
                if (_currLiveValuesContext != null)
                    return _currLiveValuesContext;
                else if (_liveValuesRequests.Count() > 0)
                {
                    _currLiveValuesContext = _liveValuesRequests.Dequeue();
                }
                else
                {
                    _currLiveValuesContext = null;
                }
            }
            _logger.Info("[GRHandler] getting another live value request context making the count {0}", _liveValuesRequests.Count);
            return _currLiveValuesContext;
        }

        /// <summary>
        /// Adds only when the queue is empty, so at most one request waits behind the current one.
        /// For example, while one is being served and one waits, a third request is not added.
        /// </summary>
        private void AddLiveContext(FileDataContext ctxt)
        {
            lock (_liveValuesRequests)
            {
                if (_liveValuesRequests.Count < 1)
                {
                    _liveValuesRequests.Enqueue(ctxt);
                }
            }
            _logger.Info("[GRHandler] Adding another live value request context making the count {0}", _liveValuesRequests.Count);
        }

        /// <summary>
        /// Reports Live_Retrieved even when there was no current context to clear.
        /// </summary>
        private void ClearCurrentLiveContext()
        {
            if (_currLiveValuesContext != null)
            {
                lock (_currLiveValuesContext)
                {
                    _currLiveValuesContext.Dispose();
                    _currLiveValuesContext = null;
                }
            }
            ReportProgress(ProgressEvents.Live_Retrieved);
        }

        private SPacket? HandleRunCommandReply(string connectString, CRunCommand runCmd)
        {

            // The command type is cast to the ERunCmdType alias to detect live-value commands
            // below.
            RunCmdType rType = (RunCmdType)runCmd.CommandType;

            _logger.Info("[GRHandler] Received RunCommand message of file {0} of type {1} was run {2}", runCmd.CommandName, (RunCmdType)runCmd.CommandType, runCmd.SuccessStatus);

            // We have something to run
            if (_pushDataContext != null)
            {
                // Matches the reply's command name against the push's activation commands,
                // ignoring case.
                IEnumerable<string> actCmd = _pushDataContext.GetActivationCmds().Where(cmd => (String.Compare(cmd, runCmd.CommandName, true) == 0));
                if (!runCmd.SuccessStatus || actCmd == null)
                {
                    // send up a failure
                    _logger.Error("[GRHandler] Failed to run file {0} of type {1}.", runCmd.CommandName, runCmd.CommandType);
                    var failure = PushSDF_Failure(_pushDataContext.SolutionName, runCmd.Message);
                    // The failure packet replaces the device's reply after the push context has
                    // been cleared.
                    CleanupPushContext(_pushDataContext);  // This leaves the push data context = null, but fail will send box into a wird state so restart process
                    return failure;
                }
                else
                {
                    //So far so good.
                    if (_pushDataContext.FinisedRunningActiviation(runCmd.CommandName))
                    {
                        //make sure to kill the activation timeout
                        CleanupActivationTimeout();
                         // The success packet is built before PushSDF_Step5, because Step5 clears
                         // the context that holds SolutionName.
                         SPacket? retPack = PushSDF_GenerateSetSystemFileCmd(_pushDataContext.SolutionName);
                        // Step5 requests a fresh vboxtable and clears the push context, ending the
                        // push.
                        PushSDF_Step5();
                        return retPack;
                    }

                }
            }
            else if (!string.IsNullOrWhiteSpace(runCmd.CommandName) && RunCmdType.LiveValues == rType)
            {
                _logger.Debug("[GRHandler] push_context is NULL {0} and command name is {1}", _pushDataContext == null, runCmd.CommandName);

                if (runCmd.SuccessStatus)
                {
                    _logger.Info("[GRHandler] Queuing a request for live values caused by {0} which is {1}.", runCmd.CommandName, runCmd.CommandType);
                    // Outside a push, a successful live-value run command queues a context and
                    // requests the live-values archive.
                    SendLiveValuesRequest(connectString, true);

                }
            }

            if (!runCmd.SuccessStatus)
            {
                _logger.Warn("[GRHandler] Failed to run file {0} of type {1}.", runCmd.CommandName, runCmd.CommandType);
            }
            // Every other outcome returns the reply re-encoded from the decoded command.
            return runCmd.GetPacketData();
        }

        private SPacket? HandleDeleteFileReply(CDeleteFiles delFiles)
        {
            if (_pushDataContext != null)
            {
                // Each reply is counted by its command type. PushSDF_Step2 starts only when the
                // context reports that all three requested deletes have answered.
                _pushDataContext.AddDeleteReplyCount((EUploadDownloadFileTypes)delFiles.CommandType);
                //wait for all replies to come back
                if (_pushDataContext.DirectoriesClean())
                {
                    PushSDF_Step2();
                }
                else
                {
                    _logger.Info("[GRHandler] Handler waiting for more delete file replies.");
                }
            }
            else
            {
                PushSDF_Failure("NO CONTEXT", "NO_CONTEXT");
                CleanupPushContext(_pushDataContext);
                CSetSystemFileCmd setSysFile = new CSetSystemFileCmd();
                setSysFile.BinaryFilename = "NO_CONTEXT";
                setSysFile.SuccessStatus = false;
                return setSysFile.GetPacketData();
            }
            // Null while more replies are expected, or after starting Step2.
            return null;
        }

        private DataTunnelCommon.EStatusValue SendGetSystemFileRequest(string connectionString, SPacket data)
        {
            // Asks for the SWCON_DIR listing as a raw EPA upload command for box 0. ProcessPacket
            // recognises the listing reply by that name.
            DataTunnelCommon.EStatusValue ret = SendEPAUpload(connectionString, 0, EUploadDownloadFileTypes.FILE_TYPE_HOST_SWCON, SWCON_DIR);

            switch (ret)
            {
                case DataTunnelCommon.EStatusValue.Pending:
                case DataTunnelCommon.EStatusValue.Success:
                    break;

                default:
                    _logger.Error("[GRHandler] FAILED to send get system file command to {0} with error of {1}", connectionString, ret.ToString());
                    // Only failures report RetrieveSolution here. On success that event comes when
                    // the file reply is handled.
                    ReportProgress(ProgressEvents.RetrieveSolution);
                    break;
            }

            return ret;
        }


        /// <summary>
        /// AddToQ true records a new request context first. AddToQ false is used when the context
        /// being served is already current.
        /// </summary>
        private DataTunnelCommon.EStatusValue SendLiveValuesRequest(string connectionString, bool AddToQ = false)
        {
            if (AddToQ)
            {
                AddLiveContext(new FileDataContext(connectionString));
            }
            return SendLiveValuesRequest(connectionString);
        }
        /// <summary>
        /// A call with one string argument binds here rather than to the overload above, so no
        /// context is queued.
        /// </summary>
        private DataTunnelCommon.EStatusValue SendLiveValuesRequest(string connectionString)
        {

            DataTunnelCommon.EStatusValue ret = DataTunnelCommon.EStatusValue.Failure;

            //Request the  live_all.tgz file as it has all live values.
            var getLiveValues = new RmrProtocol_V10.CGetLiveValues();
            getLiveValues.Name = LIVE_DIR_TGZ;
            var gLVOut = getLiveValues.GetPacketData();

            //Send the command msg to the device
            ret = SendToConversionDT(connectionString, DataTunnelCommon.EDataType.Command, gLVOut);

            switch (ret)
            {
                case DataTunnelCommon.EStatusValue.Success:
                case DataTunnelCommon.EStatusValue.Pending:
                    ReportProgress(ProgressEvents.EPPT_GetLiveValues);
                    break;

                default:
                    _logger.Error("[GRHandler] FAILED to send get live values command to {0} with error of {1}", connectionString, ret.ToString());
                    ReportProgress(ProgressEvents.Live_Retrieved);
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Adapter that forwards the event, ignores the text and always returns 0.
        /// </summary>
        private byte ReportAsyncProgress(ProgressEvents arg1, string arg2)
        {
            ReportProgress(arg1);
            return 0;
        }

        /// <summary>
        /// Asks the device for the labels text file named in the code, using a from-device
        /// transfer. The send status is only logged and nothing is returned.
        /// </summary>
        public void RequestDanteNameSpace(string connectionString)
        {

            DataTunnelCommon.EStatusValue ret = DataTunnelCommon.EStatusValue.Failure;

            var transferFile = new CTransferFile();
            transferFile.FileType = 09;
            transferFile.ToDevice = false;
            transferFile.Name = "DanteLabels.txt";
            var reqDante = transferFile.GetPacketData();
            ret = SendToConversionDT(connectionString, DataTunnelCommon.EDataType.Command, reqDante);

            switch (ret)
            {
                case DataTunnelCommon.EStatusValue.Success:
                case DataTunnelCommon.EStatusValue.Pending:

                    break;

                default:
                    _logger.Error("[GRHandler] FAILED to send request for Dante names command to {0} with error of {1}", connectionString, ret.ToString());
                    break;
            }
        }

        /// <summary>
        /// The host is the part of connectionString before the first colon, so "host:port" yields
        /// "host". The firmware is written to its own temp subdirectory and put to that host with a
        /// 1024-byte block size. A second CFirmwareUpdate carrying only the name then tells the
        /// device to apply it.
        /// </summary>
        private DataTunnelCommon.EStatusValue SendFirmwareUpdateCmd(string connectionString, SPacket data)
        {
            // tricky as this will change the path to the file
            string path = connectionString.Split(new char[] { ':' })[0];

            DataTunnelCommon.EStatusValue ret = DataTunnelCommon.EStatusValue.Failure;
            CFirmwareUpdate fUpdate = new CFirmwareUpdate();
            if (fUpdate.SetPacketData(data))
            {
                // create a temp file and write the file out
                string tempDir = _connTempDir.CreateTempDirectory(); // firmware update needs its own temp dir to keep from accidentally deleting the file

                string fullFileName = Path.Combine(tempDir, fUpdate.Name);

                // Writes FirmwareLength bytes of the received firmware to a file named after the
                // command's Name.
                HandlerUtils.HandlerUtils.WriteBinaryFile(fullFileName,
                       fUpdate.Firmware,
                       fUpdate.FirmwareLength);

                HandlerUtils.FileTransfer.IFileTransferError sendFirmwareError = null;
                HandlerUtils.FileTransfer.IFileTransfer fileTransfer = null;

                // decide if we donwload via FTP or some other means
                if (_usingFTP && _handlerCredentails != null)
                {
                    // start a new fileTransfer
                    fileTransfer = new HandlerUtils.FileTransfer.FileTransfer(_handlerCredentails);
                }
                else
                {
                    fileTransfer = new HandlerUtils.FileTransfer.FileTransfer();
                }
                fileTransfer.BlockSize = 1024;

                if (File.Exists(fullFileName))
                {
                    // When the file is absent no put happens, sendFirmwareError stays null and the
                    // update command is still sent.
                    sendFirmwareError = fileTransfer.Put(path, fullFileName);
                }

                // The transfer object is disposed whatever the result of the put.
                fileTransfer.Dispose();
                fileTransfer = null;

                // A failed upload returns Failure without a progress event or a reply packet.
                if (sendFirmwareError != null)
                {
                    _logger.Error("[GRHandler] {0}", sendFirmwareError.ToString());
                    return ret;
                }

                // Now ask unit to download the file and do the firmware update.
                CFirmwareUpdate newCommand = new CFirmwareUpdate();
                newCommand.Name = fUpdate.Name;
                // The firmware payload sent here is a new 16-byte array of zeros with a matching
                // length. Only Name refers to the uploaded file.
                newCommand.FirmwareLength = (uint)16;
                newCommand.Firmware = new byte[16];
                SPacket updCmd = newCommand.GetPacketData();
                ret = SendToConversionDT(connectionString, DataTunnelCommon.EDataType.Command, updCmd);

                switch (ret)
                {
                    case DataTunnelCommon.EStatusValue.Success:
                    case DataTunnelCommon.EStatusValue.Pending:
                        break;

                    default:
                        _logger.Error("[GRHandler] FAILED to send firmware update command to {0} with error of {1}", connectionString, ret.ToString());
                        ReportProgress(ProgressEvents.EPPT_FirmwareUpdateFailure);
                        break;
                }
                _receivedFURestReq = false;
            }
            return ret;
        }

        private bool SendGetLogCommand(string connectionString, SPacket data)
        {
        
            DataTunnelCommon.EStatusValue ret = DataTunnelCommon.EStatusValue.Failure;
            CGetLog getLogCmd = new CGetLog();
            if (getLogCmd.SetPacketData(data))
            {
                // The app's own name is replaced, so every log request starts with the listing
                // file.
                getLogCmd.Name = LOG_DIR; //fixed request "Inform" expects this

                //Send the command msg to the device
                data = getLogCmd.GetPacketData();
            }
            else
            {
                _logger.Error("[GRHandler] CGetLog.SetPacketData failed.");
                return false;
            }

            ret = SendToConversionDT(connectionString, DataTunnelCommon.EDataType.Command, data);

            switch (ret)
            {
                case DataTunnelCommon.EStatusValue.Success:
                case DataTunnelCommon.EStatusValue.Pending:
                    return true;
                default:
                    _logger.Error("[GRHandler] FAILED to send get log command to {0} with error of {1}", connectionString, ret.ToString());
                    return false;
            }
        }

        /// <summary>
        /// Hides the "DOWNLOAD Starting" notice. Any other reply is logged as success or failure
        /// and reports the EPPT_FirmwareUpdateFailure event in both cases. The original packet is
        /// returned unchanged for forwarding.
        /// </summary>
        private SPacket HandleFirmwareUpdateReply(SPacket packet, ref bool forwardOn)
        {
            _logger.Debug("[GRHandler] Firmware reply");
            CFirmwareUpdate fuCommand = new CFirmwareUpdate();

            if (fuCommand.SetPacketData(packet))
            {
                if (fuCommand.Name.Contains("DOWNLOAD Starting"))
                {
                    ReportProgress(ProgressEvents.EPPT_DownloadStarted);
                    _logger.Debug("Ignore Start message as this is useless to us.");
                    forwardOn = false;
                }
                else
                {
                    if (fuCommand.SuccessStatus && !(_receivedFURestReq))
                    {
                        _receivedFURestReq = true;
                        _logger.Info("[GRHandler] Firmware update success.");
                    }
                    else if (!fuCommand.SuccessStatus)
                    {
                        _logger.Error("[GRHandler] Firmware update failed: {0}", fuCommand.Message);
                    }

                    ReportProgress(ProgressEvents.EPPT_FirmwareUpdateFailure);
                }
                
            }
            else
            {
                _logger.Error("[GRHandler] Received FirmwareUpload reply, SetPacketData failed");
                ReportProgress(ProgressEvents.EPPT_FirmwareUpdateFailure);

            }
            _receivedFURestReq = false;
            return packet;
        }

        /// <summary>
        /// The file type is chosen by the first substring that matches, in this order: matrix,
        /// endpoint, vboxtable.txt, boxLV, DanteLabels.txt. For example, "endpoint_matrix.lv"
        /// counts as Matrix. Only the matching argument is non-null when calling the converter. It
        /// returns an empty Unknown result when the file can't be opened, and null whenever
        /// errorCode is not NoError.
        /// </summary>
        private Tuple<BrilaTor.LiveValuesType, IEnumerable<SPacket>> TranslateLiveValuesToSPacket(string valuesFileName)
        {
            BrilaTor.LiveValuesType type = BrilaTor.LiveValuesType.Unknown;
            string endpointLvsFile = null;
            string matrixLvsFile = null;
            string vboxTableFile = null;
            string boxLVFile = null;
            string DanteLabelFile = null;

            EErrorCodes errorCode = EErrorCodes.InvalidData;
            List<SPacket> packets = new List<SPacket>();
            // An unopened file gives an empty list instead of null, so callers see zero values
            // rather than a translation error.
            if (!HaveAccessToFile(valuesFileName))
            {
                return new Tuple<BrilaTor.LiveValuesType, IEnumerable<SPacket>>(BrilaTor.LiveValuesType.Unknown, packets);
            }

            if (valuesFileName.Contains("matrix"))
            {
                matrixLvsFile = valuesFileName;
                type = BrilaTor.LiveValuesType.Matrix;
            }
            else if (valuesFileName.Contains("endpoint"))
            {
                endpointLvsFile = valuesFileName;
                type = BrilaTor.LiveValuesType.Endpoint;
            }
            else if (valuesFileName.Contains("vboxtable.txt"))
            {
                vboxTableFile= valuesFileName;
                type = BrilaTor.LiveValuesType.Vboxtable;
            }
            else if (valuesFileName.Contains("boxLV"))
            {
                boxLVFile = valuesFileName;
                type = BrilaTor.LiveValuesType.Boxlv;
            }
            else if (valuesFileName.Contains("DanteLabels.txt"))
            {
                DanteLabelFile = valuesFileName;
                type = BrilaTor.LiveValuesType.DanteLabels;

            }
            try
            {
                // Without the id and type, errorCode stays InvalidData, so the method ends by
                // returning null.
                if (_haveDeviceIdType)
                {
                    if (
                        RoomRConverter.ConvertLiveValues((byte)DeviceType, (byte)DeviceId, endpointLvsFile,
                            matrixLvsFile, boxLVFile, vboxTableFile, DanteLabelFile, out List<IRCommand> commands, out errorCode))
                    {
                        _logger.Info("[GRHandler] ConvertLiveValues completed Successfully.");
                    }
                    else
                    {
                        _logger.Info(string.Format("[GRHandler] ConvertLiveValues completed FAILED. Error: {0}",
                            errorCode));
                    }
                    // The packets are built even when the converter reported failure. The
                    // errorCode check below decides whether they are returned.
                    packets = commands.Select(command => command.GetPacketData()).ToList();
                }
                else
                {
                    _logger.Error("[GRHandler] Cannot Translate live values with no device id and type.");
                }
            }
            catch (IndexOutOfRangeException eR)
            {
                _logger.Error(eR.ToString());
                packets.Clear();
            }

            if (errorCode == EErrorCodes.NoError)
            {
                return new Tuple<BrilaTor.LiveValuesType, IEnumerable<SPacket>>(type, packets);
            }
            _logger.Error("[GRHandler] Failed to translate live values from {0} caused by {1}",
                valuesFileName, errorCode);
            return null;
        }

        private void SendVTableRequest(string connectionString)
        {

            #region DeviceId

            // Sends three requests in order: the DeviceID value, the DeviceType value, then the
            // vboxtable. The vboxtable can be translated only after the id and type are known. The
            // first two go straight to the tunnel.
            CGreenRiver gr = new CGreenRiver();
            CGetValue getvalue = new CGetValue();
            getvalue.LocationID = gr.GRDevice.LocationID;
            getvalue.PropertyID = CGRDevice.DeviceID_PropertyID;

            SendToConversionDT(connectionString, DataTunnelCommon.EDataType.Command, getvalue.GetPacketData());
            #endregion DeviceId


            #region DeviceType

            getvalue = new CGetValue();
            getvalue.LocationID = gr.GRDevice.LocationID;
            getvalue.PropertyID = CGRDevice.DeviceType_PropertyID;

            //Send the command msg to the device

            SendToConversionDT(connectionString, DataTunnelCommon.EDataType.Command, getvalue.GetPacketData());
            #endregion DeviceType

            #region vboxtable

            // The vboxtable request goes through the send queue, so it is sent after the two value
            // requests. ProcessSendPacket forwards it unchanged.
            var getPPTFile = new CTransferFile();
            getPPTFile.ToDevice = false;
            getPPTFile.FileType = (byte)EUploadDownloadFileTypes.FILE_TYPE_VBOXTABLE;
            getPPTFile.Name = "vboxtable.txt";
            //Send the command msg to the device
            SendCommandToDevice_S(connectionString, DataTunnelCommon.EDataType.Command,
                getPPTFile.GetPacketData());

            #endregion vboxtable
        }

        #endregion ConvertionDataTunnel Event Handler Methods

        #region Private Helper Methods

        private void SetDeviceIDAndType(bool haveInfo, int deviceId, int deviceType)
        {
            // The lock keeps the flag and both values consistent with each other for readers that
            // also lock on this instance.
            lock (this)
            {
                _haveDeviceIdType = haveInfo;
                DeviceId = deviceId;
                DeviceType = deviceType;
            }
            _logger.Debug("[GRHandler] SetDeviceIDAndType {0} {1} {2}", haveInfo, deviceId, deviceType);
        }

        private void ClearDeviceIDandType()
        {
            // -1 marks both values as unknown.
            SetDeviceIDAndType(false, -1, -1);
        }

        /// <summary>
        /// Wrapper method to send a message via the conversion DT
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="dataType"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private DataTunnelCommon.EStatusValue SendToConversionDT(string connectionString, DataTunnelCommon.EDataType dataType, RmrProtocol_V10.C1Packet.SPacket data)
        {
            // Sends the packet as EDeviceType.Generic. With no tunnel it returns Failure without
            // sending.
            if (_conversionDT != null)
            {
                _logger.Info("[GRHandler][SendToConversionDT] Sending msg of {0} to {1}", (Constants.EPayloadType)data.Payload.Header.PayloadType, connectionString);
                return _conversionDT.SendCommandToDevice_S(C1LocatorCommon.EDeviceType.Generic, connectionString, dataType, data);
            }
            else
            {
                return DataTunnelCommon.EStatusValue.Failure;
            }

        }

        /// <summary>
        ///  This version is required to get the byte stream to C1 app
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="dataType"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private DataTunnelCommon.EStatusValue SendToConversionDT(string connectionString, DataTunnelCommon.EDataType dataType, byte[] data)
        {
            // Raw-stream path used by SendEPAUpload. It needs the tunnel to be a DataTunnel and a
            // non-blank connection string, and returns Failure otherwise.
            DataTunnel dt = _conversionDT as DataTunnel;
            if (dt != null && !string.IsNullOrWhiteSpace(connectionString))
            {
                return dt.SendCommandToDevice(connectionString, dataType, data);

            }
            else
                return DataTunnelCommon.EStatusValue.Failure;
        }


        /// <summary>
        /// Runs when the tunnel reports a disconnect. An active push ends through PushSDF_Step5,
        /// the id and type are cleared and meters are stopped before the app is told.
        /// </summary>
        private void HandleDisconnectEvent(string message)
        {
            // reset pushing the buttons and cleanup
            if (_pushDataContext != null)
            {
                PushSDF_Step5();
            }

            ClearDeviceIDandType();
            if (_meterManager != null)
                _meterManager.Stop(EStopMeterTypes.ConversionMode);

            if (DeviceDisconnected_S != null)
            {

                DeviceDisconnected_S(message);
            }

        }

        private void ReportProgress(ProgressEvents progress)
        {
            if (_progressObserver != null)
            {
                // _currentOpertion changes only when an observer is registered.
                _currentOpertion = progress;
                _logger.Info("[GRHandler][ReportProgress] {0}", progress);
                _progressObserver.Report((UInt32)progress);
            }

        }

        /// <summary>
        /// Tests access by opening the file with FileMode.Open, which also requests write access,
        /// and closing it again. It makes up to 20 attempts: i counts down from 19 to 0, and after
        /// the 20th failure the loop stops, so 19 one-second sleeps lie between attempts. A blank
        /// name returns false at once.
        /// </summary>
        private bool HaveAccessToFile(string fileToTest)
        {
            if (string.IsNullOrWhiteSpace(fileToTest))
                return false;

            FileStream f = null;
            bool rtn = false;
            int i = 20;
            do
            {
                try
                {
                    i--;
                    _logger.Debug(string.Format("retry is {0}", i));
                    f = new FileStream(fileToTest, FileMode.Open);
                    rtn = true;
                }
                catch (IOException)
                {
                    // Any I/O failure, including a missing file, is retried the same way as a
                    // locked one.
                    if (i < 1)
                    {
                        _logger.Debug(string.Format("Retries exhausted. Did not read from {0}", fileToTest));
                        break;
                    }
                    {
                        _logger.Debug("Can't access file. Sleep then try again.");
                        Thread.Sleep(1000);
                    }
                }
                catch (Exception eR)
                {
                    if (i < 1)
                    {
                        _logger.Debug(string.Format("Retries exhausted. Did not read from {0}", fileToTest));
                        break;
                    }
                    {
                        Thread.Sleep(1000);
                        _logger.Debug(eR.ToString());
                    }
                }


            } while (!rtn);
            // The stream is only opened to test access, never read.
            if (f != null)
                f.Dispose();
            return rtn;
        }


        /// <summary>
        /// Reads the whole file into memory. When the read gives null, a failure packet with the
        /// message "no sdf" is built instead.
        /// </summary>
        private SPacket? CreateSystemConfigFromFile(string solutionFileName)
        {
            CGetSystemFileCmd rtnCmd = new CGetSystemFileCmd();

            byte[] buffer = HandlerUtils.HandlerUtils.ReadBinaryFile(solutionFileName);
            if (buffer != null)
            {

                rtnCmd.BinaryFilename = Path.GetFileName(solutionFileName);
                rtnCmd.SystemFileLength = (uint)buffer.Length;
                rtnCmd.SystemFile = buffer;
                rtnCmd.SuccessStatus = true;
                rtnCmd.Message = string.Empty;
            }
            else
            {
                rtnCmd.SuccessStatus = false;
                rtnCmd.Message = "no sdf";
            }

            return rtnCmd.GetPacketData();
        }

        /// <summary>
        /// Downloads fileName from the host before the first colon of connectionString into
        /// pathName. It returns the full local path, or an empty string for a blank name, a name
        /// that escapes pathName, or a transfer error. Callers check the result with
        /// IsNullOrWhiteSpace and then HaveAccessToFile.
        /// </summary>
        private string GetFileFromGRBox(string connectionString, string pathName, string fileName)
        {
            if (string.IsNullOrWhiteSpace(fileName))
                return string.Empty;
            string transferPath = connectionString.Split(new char[] { ':' })[0];
            string fullFileName = Path.Combine(pathName, fileName);
            if (string.IsNullOrWhiteSpace(fullFileName))
            {
                _logger.Error("[FileTransfer] -- fullFileName empty, pathName {0} filename {1}", pathName, fileName);
            }
            // Rejects device-supplied names such as "..\x" that would write outside the target
            // directory.
            if (!IsInsideDirectory(pathName, fullFileName))
            {
                _logger.Error("[FileTransfer] -- file name {0} does not resolve inside {1}", fileName, pathName);
                return string.Empty;
            }
            _logger.Debug("[FileTransfer GET] -- {0} from {1}", Path.Combine(pathName, fileName), connectionString);
            try
            {
                IFileTransfer tftp = null;
                if (_usingFTP && _handlerCredentails != null)
                {
                    tftp = new HandlerUtils.FileTransfer.FileTransfer(_handlerCredentails);
                }
                else
                {
                    tftp = new HandlerUtils.FileTransfer.FileTransfer();
                }
                // Uses the 8192-byte block size with tracing on.
                tftp.BlockSize = TFTP_BLOCKSIZE;
                tftp.TraceEnabled = true;

                IFileTransferError tftpError = tftp.Get(transferPath, fullFileName);
                if (tftpError != null)
                {
                    _logger.Error("Retrieving a file from device FAILED due to exception:\n {0}", tftpError.ToString());
                    fullFileName = string.Empty;
                }

            }
            catch (Exception e)
            {
                _logger.Error("Retrieving a file from device FAILED due to exception:\n {0}", e.ToString());
            }

            return fullFileName;
        }

        /// <summary>
        /// The root is normalised with a trailing separator so a sibling such as C:\tmp\ab\f does
        /// not match root C:\tmp\a. An empty baseDir means the current directory, the comparison
        /// ignores case, and any path exception gives false.
        /// </summary>
        private static bool IsInsideDirectory(string baseDir, string candidate)
        {
            try
            {
                string root = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? Directory.GetCurrentDirectory() : baseDir);
                if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    root += Path.DirectorySeparatorChar;
                string full = Path.GetFullPath(candidate);
                return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads a UTF-8 listing and keeps the text before the first comma of each non-blank line,
        /// trimmed and joined to pathName. For example, "sol.pccm, 1234" gives pathName\sol.pccm.
        /// An unreadable file gives an empty list.
        /// </summary>
        private IEnumerable<string> ExtractFileListFromFile(string pathName, string listFile)
        {
            List<string> fileNames = new List<string>();
            IEnumerable<string> fileContents = null;
            if (HaveAccessToFile(listFile))
            {
                fileContents = File.ReadAllLines(listFile, Encoding.UTF8);
            }
            if (fileContents != null)
            {
                if (fileContents.Count() > 0)
                {
                    foreach (string line in fileContents)
                    {
                        string[] lineParts = line.Split(new char[] { ',' });
                        // Split always returns at least one part, so every line reaches the blank
                        // check.
                        if (lineParts.Count() >= 1)
                        {
                            string f = lineParts[0];
                            if (!String.IsNullOrWhiteSpace(f) && f.Length > 0)
                            {
                                string solutionFileName = Path.Combine(pathName, f.Trim());
                                fileNames.Add(solutionFileName);
                            }
                        }
                    }
                }
            }
            return fileNames;
        }

        /// <summary>
        /// Converts the solution to CSV, finds the macro file name, and compresses the CSV
        /// directory into an archive named after the solution without its extension; sol.sdf gives
        /// an archive based on "sol". It returns (archive path, macro name), or two empty strings
        /// on any failure.
        /// </summary>
        private Tuple<string, string> ConvertFileToCSV(string connectionString, string sdfFileName, ref EErrorCodes errorCodes)
        {
            string csvFilePath = GRHandler.ConvertSolutionToCSV(sdfFileName, ref errorCodes);
            if (String.IsNullOrWhiteSpace(csvFilePath) || errorCodes != EErrorCodes.NoError)
            {
                _logger.Error("[GRHandler][PUSHSDF][ConvertFileToCSV] Failed to convert solution to a set of CSV Files because {0}", errorCodes);
                return new Tuple<string, string>(string.Empty, string.Empty);
            }

            // find the macro name
            string audioConfigMacroName = FindAudioConfigMacroName(csvFilePath);

            Tuple<string, CmnHandlerReturnCode> archive = HandlerUtils.HandlerUtils.CompressTranslatedFiles(Path.GetFileNameWithoutExtension(sdfFileName), csvFilePath);
            if (archive.Item2 != CmnHandlerReturnCode.NoError)
            {
                _logger.Error("Failed to create tar.gz file");
                return new Tuple<string, string>(string.Empty, string.Empty);
            }

            return new Tuple<string, string>(archive.Item1, audioConfigMacroName);

        }

        /// <summary>
        /// Determine what the audio macro configuration file is in the solution
        /// </summary>
        /// <param name="csvDestinationPath"> The path where the solution was converted to a .csv file structure</param>
        /// <returns>null if there is no macro configuration file; otherwise it returns the name of the file</returns>
        private string FindAudioConfigMacroName(string csvDestinationPath)
        {
            IEnumerable<string> files = Directory.GetFiles(csvDestinationPath).Where(file => file.Contains("_Run") || file.Contains("_RUN"));
            if (files != null)
            {
                return Path.GetFileName(files.FirstOrDefault());
            }

            return string.Empty;

        }

        /// <summary>
        /// Puts one file to the host before the first colon of connectionString. It returns false
        /// on a transfer error or an exception.
        /// </summary>
        private bool TFTPSingleFile(string connectionString, string fileToTransfer)
        {
            bool rtn = true;
            try
            {
                string GR_IP = connectionString.Split(new char[] { ':' })[0];

                IFileTransfer tftp = null;
                if (_usingFTP && _handlerCredentails != null)
                {
                    tftp = new HandlerUtils.FileTransfer.FileTransfer(_handlerCredentails);
                }
                else
                {
                    tftp = new HandlerUtils.FileTransfer.FileTransfer();
                }
                tftp.BlockSize = TFTP_BLOCKSIZE;

                IFileTransferError tftpError = tftp.Put(GR_IP, fileToTransfer);
                if (tftpError != null)
                {
                    _logger.Error("[GRHandler] {0}", tftpError.ToString());
                    return false;
                }

            }
            catch (Exception e)
            {
                _logger.Error("[GRHandler][PUSHSDF][ConvertFileToCSV][SendCSVFiles][TFTPSingleFile] Failed to transfer file {0} caused by {1}", Path.GetFileName(fileToTransfer), e.ToString());
                rtn = false;
            }

            return rtn;
        }

        /// <summary>
        ///   This routine tells the GR to go get a file from our file server
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="name"></param>
        /// <param name="fileType"></param>
        /// <returns></returns>
        public bool SendFilePushNotification(string connectionString, string name, EUploadDownloadFileTypes fileType)
        {

            // Prepare the transfer packet to send to the device

            CTransferFile tFile = new CTransferFile();
            // ToDevice true announces a file that is ready. The device's TransferFile reply for
            // the CSV type drives the push to step 3.
            tFile.FileType = (byte)fileType;
            tFile.Name = name;
            tFile.ToDevice = true;


            var tTransfer = tFile.GetPacketData();

            // The initial Timeout value is always overwritten by the send result.
            DataTunnelCommon.EStatusValue status = DataTunnelCommon.EStatusValue.Timeout;
            //Send the command msg to the device
            status = SendToConversionDT(connectionString, DataTunnelCommon.EDataType.Command, tTransfer);

            switch (status)
            {
                case DataTunnelCommon.EStatusValue.Success:
                case DataTunnelCommon.EStatusValue.Pending:
                    break;

                default:
                    _logger.Debug("[GRHandler] Failed to notify {1} of file {0}", name, connectionString);
                    return false;
            }

            return true;

        }

        /// <summary>
        /// Step 1 of the push. It extracts the solution from the command into a temp directory,
        /// converts it to a CSV archive, creates the push context and sends three DeleteFiles
        /// commands. The rest is driven by replies: all delete replies lead to Step2 (archive
        /// upload), the CSV transfer reply to Step3 (solution upload), the .pccm SetSystemFile
        /// reply to Step4 (activation), and the final RunCommand reply to Step5. Failures here are
        /// raised directly on DataReceived_S, because the app's original command was taken over and
        /// never forwarded.
        /// </summary>
        private DataTunnelCommon.EStatusValue PushSDF_Step1(string connectionString, SPacket data)
        {

            _logger.Debug("[GRHandler][PushSDF] Starting PushSDF");

            // Any earlier push context is dropped, so replies for an earlier push no longer find
            // it.
            _pushDataContext = null;  // clear out the context.

            DataTunnelCommon.EStatusValue sStatus = DataTunnelCommon.EStatusValue.Success;

            // first step is to extract the file from the SDF
            string tempDirPath = _connTempDir.CreateTempDirectory();

            // retrieve the file from the command 
            Tuple<CmnHandlerReturnCode, string, string> solFile = ExtractSolutionFileFromCommand(data, tempDirPath);
            if (solFile.Item1 == CmnHandlerReturnCode.NoError)
            {
                // retrieve the file name - will have the correct path
                string fileName = solFile.Item2;
                // use the cli tool to convert the file to csv columns
                EErrorCodes errorCodes = EErrorCodes.NoError;
                Tuple<string, string> archiveFiles = ConvertFileToCSV(connectionString, fileName, ref errorCodes);
                // A blank archive path or a blank macro name both count as a failed conversion.
                if (string.IsNullOrWhiteSpace(archiveFiles.Item1) || string.IsNullOrWhiteSpace(archiveFiles.Item2))
                {
                    //fail
                    _logger.Error("[GRHandler][PushSDF] FAILED to convert solution file to CSV. Cause: no solution file to translate.");
                    SPacket failure = PushSDF_Failure(Path.GetFileName(solFile.Item2), "No solution file to translate.");

                    ReportProgress(ProgressEvents.PushingButtonCaption);

                    sStatus = DataTunnelCommon.EStatusValue.Failure;
                    DataReceived_S(connectionString, C1LocatorCommon.EDeviceType.Core, DataTunnelCommon.EStatusValue.Failure, DataTunnelCommon.EDataType.Command, failure);
                }
                else if (errorCodes != EErrorCodes.NoError)
                {
                    //fail
                    _logger.Error("[GRHandler][PushSDF] FAILED to convert solution file to CSV. Cause: {0}", errorCodes);
                    SPacket failure = PushSDF_Failure(Path.GetFileName(solFile.Item2), errorCodes.ToString());
                    ReportProgress(ProgressEvents.PushingButtonCaption);
                    DataReceived_S(connectionString, C1LocatorCommon.EDeviceType.Core, DataTunnelCommon.EStatusValue.Failure, DataTunnelCommon.EDataType.Command, failure);
                    sStatus =  DataTunnelCommon.EStatusValue.Failure;
                }
                else
                {
                    //Where a new context

                    _pushDataContext = new PushDataContext(connectionString, solFile.Item3, fileName, archiveFiles.Item1, archiveFiles.Item2);
                    CmnHandlerReturnCode ret = CleanDeviceDirectories(connectionString);
                    if (ret == CmnHandlerReturnCode.NoError)
                    {
                        // Step 1 is passed to the context's step tracking. The result is not used
                        // here.
                        _pushDataContext.HaveNotEntered(1);
                    }
                    else
                    {
                        //fail
                        _logger.Error("[GRHandler][PushSDF] FAILED to send commands to clean device directories.", errorCodes.ToString());
                        SPacket failure = PushSDF_Failure(Path.GetFileName(solFile.Item2), ret.ToString());
                        ReportProgress(ProgressEvents.PushingButtonCaption);
                        DataReceived_S(connectionString, C1LocatorCommon.EDeviceType.Core, DataTunnelCommon.EStatusValue.Failure, DataTunnelCommon.EDataType.Command, failure);
                        return DataTunnelCommon.EStatusValue.Failure;
                    }
                }

            }
            else
            {
                _logger.Error("[GRHandler][PushSDF] error getting the solution file extracted from the command status is {0}", sStatus);
                SPacket failure = PushSDF_Failure(string.Empty, "No data in command");
                ReportProgress(ProgressEvents.PushingButtonCaption);
                DataReceived_S(connectionString, C1LocatorCommon.EDeviceType.Core, DataTunnelCommon.EStatusValue.Failure, DataTunnelCommon.EDataType.Command, failure);
                sStatus = DataTunnelCommon.EStatusValue.Failure;
            }
            _logger.Debug("[GRHandler][PushSDF] returning from PUSHSDF status is {0}", sStatus);
            return sStatus;
        }

        /// <summary>
        /// Runs once all delete replies have arrived. It puts the CSV archive on the device and
        /// announces it as a CSV file. HaveNotEntered(2) keeps it from running twice for the same
        /// context.
        /// </summary>
        private void PushSDF_Step2()
        {
            _logger.Debug("[GRHandler] Entering PushSDF_Step2");
            ReportProgress(ProgressEvents.EPPT_StartSolutionPush);
            
            DataTunnelCommon.EStatusValue sStatus = DataTunnelCommon.EStatusValue.Success;

            if (_pushDataContext != null && _pushDataContext.HaveNotEntered(2))
            {

                if (!TFTPSingleFile(_pushDataContext.ConnectString, _pushDataContext.CsvArchiveName))
                {
                    sStatus = DataTunnelCommon.EStatusValue.Failure;
                    //fail
                    _logger.Error("[GRHandler][PushSDF] FAILED to TFTP transfer {0} to {1}",
                        _pushDataContext.CsvArchiveName, _pushDataContext.ConnectString);
                }
                else
                {
                    if (!SendFilePushNotification(_pushDataContext.ConnectString,
                        Path.GetFileName(_pushDataContext.CsvArchiveName), EUploadDownloadFileTypes.FILE_TYPE_CSV))
                    {
                        _logger.Error("[GRHandler][PushSDF] FAILED to send SetSystemFileCmd to {0} with error of {1}",
                            _pushDataContext.ConnectString, sStatus.ToString());
                    }
                }
            }
            _logger.Debug("[GRHandler] Exiting PushSDF_Step2");
        }

        /// <summary>
        /// Runs on the TransferFile reply for the CSV archive. It puts the solution file and
        /// announces it with the HOST_SWCON type. HaveNotEntered(3) gates it.
        /// </summary>
        private void PushSDF_Step3()
        {
            _logger.Debug("[GRHandler] Entering PushSDF_Step3");

            ReportProgress(ProgressEvents.EPPT_SolutionPushingToDevice);

            DataTunnelCommon.EStatusValue sStatus = DataTunnelCommon.EStatusValue.Success;

            if (_pushDataContext != null && _pushDataContext.HaveNotEntered(3))
            {
                if (!TFTPSingleFile(_pushDataContext.ConnectString, _pushDataContext.SolutionName))
                {
                    sStatus = DataTunnelCommon.EStatusValue.Failure;
                    //fail
                    _logger.Error("[GRHandler][PushSDF] FAILED to TFTP transfer {0} to {1}",
                        _pushDataContext.SolutionName, _pushDataContext.ConnectString);
                }
                else
                {
                    // successully transfered file, go straight to activation
                    if (!SendFilePushNotification(_pushDataContext.ConnectString,
                        Path.GetFileName(_pushDataContext.SolutionName), EUploadDownloadFileTypes.FILE_TYPE_HOST_SWCON))
                    {
                        _logger.Error(
                            "[GRHandler][PushSDF] FAILED to send {0} to {01} with error of {2}",
                            _pushDataContext.SolutionName, _pushDataContext.ConnectString, sStatus.ToString());
                    }

                }
            }

            _logger.Debug("[GRHandler] Exiting PushSDF_Step3");
        }

        /// <summary>
        /// Runs on the SetSystemFile reply for the .pccm file. The activation timer is armed before
        /// the run commands are sent, so it covers the whole activation. HaveNotEntered(4) gates
        /// it.
        /// </summary>
        private void PushSDF_Step4()
        {
            _logger.Debug("[GRHandler] Entering PushSDF_Step4");

            ReportProgress(ProgressEvents.EPPT_WaitingActivation);

            DataTunnelCommon.EStatusValue sStatus = DataTunnelCommon.EStatusValue.Success;
            if (_pushDataContext != null && _pushDataContext.HaveNotEntered(4))
            {
                SetupActiviationTimeout();
                _logger.Debug("[GRHandler][PushSDF] Sending Activate Configuration");
                sStatus = ActivateConfiguration(_pushDataContext.ConnectString, _pushDataContext.DeviceName);
                _logger.Debug("[GRHandler][PushSDF] status of send is {0}", sStatus);
            }
            _logger.Debug("[GRHandler] Exiting PushSDF_Step4");
        }

        /// <summary>
        /// Uses the same _operationTimer field as SetupOperationalTimeout, without that method's
        /// lock or null check, and with COMMAND_TIMEOUT as the interval.
        /// </summary>
        private void SetupGeneralOperationTimeout()
        {
            _operationTimer = new Timer(COMMAND_TIMEOUT);
            _operationTimer.Elapsed += new ElapsedEventHandler(generalOperationTimeout_Elapsed);
            _operationTimer.Start();
        }

        private void CleanupGeneralOperationTimeout()
        {
            _operationTimer.Stop();
            _operationTimer.Dispose();
        }

        private void generalOperationTimeout_Elapsed(object sender, ElapsedEventArgs args)
        {
            CleanupGeneralOperationTimeout();
            _logger.Error("*******  General Operation TIMEOUT ELAPSED **********");

            // The range test depends on the declared order of ProgressEvents between GetLog and
            // Log_Retrieved.
            if (_currentOpertion >= ProgressEvents.GetLog && _currentOpertion <= ProgressEvents.Log_Retrieved)
            {
                ReportProgress(ProgressEvents.Log_Retrieved);
                CGetLog getLogM = new CGetLog();
                getLogM.SuccessStatus = false;
                getLogM.Message = "Operation Timed out";
            }
        }

        /// <summary>
        /// System.Timers.Timer repeats by default, so this fires every ACTIVATION_TIMEOUT until
        /// CleanupActivationTimeout stops it.
        /// </summary>
        private void SetupActiviationTimeout()
        {
            _activationtionTimer = new Timer(ACTIVATION_TIMEOUT);
            _activationtionTimer.Elapsed += new ElapsedEventHandler(_activationtionTimer_Elapsed);
            _activationtionTimer.Start();
        }

        private void CleanupActivationTimeout()
        {
            _activationtionTimer.Stop();
            _activationtionTimer.Dispose();
        }

        private void _activationtionTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Gives up only while the context reports that activation is unfinished. Otherwise the
            // timer keeps running.
            if (_pushDataContext != null
                && !_pushDataContext.FinisedRunningActiviation(string.Empty))
            {
                //Clean up this timer
                CleanupActivationTimeout();
                _logger.Error("ACTIVATION TIMEOUT ELAPSED ---- stopping activation of configuration.");
                //send back a failure.
                SPacket failure = PushSDF_Failure(_pushDataContext.SolutionName, "Configuration activation timeout elapsed");
                // The connection string is copied before the cleanup sets the context to null.
                string cString = _pushDataContext.ConnectString;
                CleanupPushContext(_pushDataContext); // This will leave the context null, thereby restart process
                // The failure is injected as if it came from the device. It passes through
                // _inQueue into the SetSystemFileCmd failure branch of ProcessPacket, which turns
                // it into a PushSDF_Failure reply to the app.
                DataTunnelDataReceivedHandler(cString, C1LocatorCommon.EDeviceType.HC, 
                    DataTunnelCommon.EStatusValue.Success, DataTunnelCommon.EDataType.Command, failure);
            }
        }
        private void PushSDF_Step5()// State step5 is canceled by the user or the device was disconnected
        {
            // HaveNotEntered(5) means a success reply and a disconnect cannot both run this
            // cleanup. The vboxtable request refreshes the live values after the push.
            if (_pushDataContext != null && _pushDataContext.HaveNotEntered(5))
            {
                _logger.Debug("[GRHandler] Entering PushSDF_Step5");
                ReportProgress(ProgressEvents.EPPT_GettingLiveValues);
                SendVTableRequest(_pushDataContext.ConnectString);
                CleanupPushContext(_pushDataContext);
            }
        }

        /// <summary>
        /// The parameter is not used. The method works on the _pushDataContext field and does
        /// nothing when it is already null.
        /// </summary>
        private void CleanupPushContext(PushDataContext context)
        {
            _logger.Debug("[GRHandler] CleanupPushContext");
            //check if were finished running files
            if (_pushDataContext != null)
            {
                // The push's temp directory is removed together with the context.
                TempDirectoryMgr.RemoveTempDirectory(_pushDataContext.TempDirName);
                ReportProgress(ProgressEvents.PushingButtonCaption);
                _logger.Debug("[GRHandler][PushSDF] Stop progress spinner");

                _pushDataContext = null;
                _logger.Debug("[GRHandler] Exiting PushSDF_Step5");
            }
        }

        /// <summary>
        /// Only builds the failure packet. Each caller decides whether to send it, return it or
        /// discard it.
        /// </summary>
        private SPacket PushSDF_Failure(string pccmName, string error)
        {
            _logger.Error("[GRHandler] Failed to Push the file {0} to the stack with error of '{1}'", pccmName, error);
            var eSetSysFCmd = new CSetSystemFileCmd();
            eSetSysFCmd.BinaryFilename = pccmName;
            eSetSysFCmd.Message = error;
            eSetSysFCmd.SuccessStatus = false;
            return eSetSysFCmd.GetPacketData();
        }
        /// <summary>
        /// Success reply that ends a push, naming only the file. The full path is stripped by
        /// GetFileName.
        /// </summary>
        private SPacket PushSDF_GenerateSetSystemFileCmd(string pccmName)
        {
            CSetSystemFileCmd setSysFile = new CSetSystemFileCmd();
            setSysFile.BinaryFilename = Path.GetFileName(pccmName);
            setSysFile.SuccessStatus = true;

            ReportProgress(ProgressEvents.PushingButtonCaption);
            return setSysFile.GetPacketData();
        }

        /// <summary>
        /// Returns (status, local file path, device name). The solution bytes get a new virtual DID
        /// and are written to tempDirPath under the command's file name. A blank name only sets
        /// FileNameMissingError and processing continues.
        /// </summary>
        private Tuple<CmnHandlerReturnCode, string, string> ExtractSolutionFileFromCommand(SPacket data, string tempDirPath)
        {
            CmnHandlerReturnCode sStatus = HandlerUtils.CmnHandlerReturnCode.NoError;
            string pccmFile = string.Empty;
            string gRName = string.Empty;
            CSetSystemFileCmd setSysFile = new CSetSystemFileCmd();

            if (setSysFile.SetPacketData(data))
            {
                if (string.IsNullOrWhiteSpace(setSysFile.BinaryFilename))
                {
                    _logger.Debug("[GRHandler][PushSDF][ExtractSolutionFileFromCommand] Throwing InvalidDataException Binary File name missing.");
                    sStatus = HandlerUtils.CmnHandlerReturnCode.FileNameMissingError;
                }

                pccmFile = Path.Combine(tempDirPath, setSysFile.BinaryFilename);
                try
                {
                    _logger.Debug("[GRHandler][PushSDF][ExtractSolutionFileFromCommand] Extracting Binary solution from command");

                    // Null means the bytes could not be parsed as a file container. That case
                    // returns early with empty path and name.
                    byte[] modified = EmbedVirtualDIDInFileContainer(setSysFile.SDFValueArray);

                    if (modified != null)
                    {
                        setSysFile.SDFValueArrayLength = (uint)modified.Length;
                        setSysFile.SDFValueArray = modified;
                        HandlerUtils.HandlerUtils.WriteBinaryFile(pccmFile, setSysFile.SDFValueArray, setSysFile.SDFValueArrayLength);
                    }
                    else
                    {
                        _logger.Debug("[GRHandler][PushSDF][ExtractSolutionFileFromCommand] unable to embed virtual did into file {0}", setSysFile.BinaryFilename);
                        PushSDF_Failure(setSysFile.BinaryFilename, "There was no data in the command.");
                        return new Tuple<CmnHandlerReturnCode, string, string>(
                                            HandlerUtils.CmnHandlerReturnCode.FileTransferError, string.Empty, string.Empty);
                    }
                }
                catch (Exception e)
                {

                    _logger.Error("[GRHandler][PushSDF][Exception] {0}", e.ToString());
                    sStatus = HandlerUtils.CmnHandlerReturnCode.FileTransferError;
                }

                // Extract GR Name
                gRName = GetGRDeviceName(setSysFile.SDFValueArray);
            }
            else
            {
                _logger.Error("[GRHandler][PushSDF] SetPacketData Failure");
                sStatus = HandlerUtils.CmnHandlerReturnCode.FileTransferError;
            }
            return new Tuple<CmnHandlerReturnCode, string, string>(sStatus, pccmFile, gRName);
        }


        /// <summary>
        /// Sends one run command for each activation command and stops at the first failed send.
        /// Inside the switch, continue moves to the next command, while default leaves the switch
        /// and the break after it ends the loop. It returns the last status, or Failure for an
        /// empty list.
        /// </summary>
        private DataTunnelCommon.EStatusValue ActivateConfiguration(string connectionString, string deviceName)
        {
            DataTunnelCommon.EStatusValue rtn = DataTunnelCommon.EStatusValue.Failure;

            List<string> activation = new List<string>(_pushDataContext.GetActivationCmds());

            foreach (string cmd in activation)
            {
                var activateSolution = new CRunCommand();
                activateSolution.CommandName = cmd;
                activateSolution.CommandType = 00;
                SPacket runCmd = activateSolution.GetPacketData();
                rtn = SendToConversionDT(connectionString, DataTunnelCommon.EDataType.Command, runCmd);

                switch (rtn)
                {
                    case DataTunnelCommon.EStatusValue.Success:
                    case DataTunnelCommon.EStatusValue.Pending:
                        continue;

                    default:
                        _logger.Error("[GRHandler] FAILED to Send Run command of {0} to {1} with error of {2}",
                            cmd, connectionString, rtn.ToString());
                        break;
                }
                break;
            }
            return rtn;
        }

        private string GetGRDeviceName(byte[] sdfByteArray)
        {
            CKernel kernel = GetCKernelFromByteArray(sdfByteArray);
            // Falls back to the default name when the bytes cannot be parsed.
            return kernel != null ? GetGRDeviceNameFromKernel(kernel) : _defaultDeviceName;
        }

        private string GetGRDeviceNameFromKernel(CKernel cKernel)
        {
            // A kernel with zero or several devices gets the default name.
            if (cKernel != null && cKernel.Devices.Count() > 0 && cKernel.Devices.Count() < 2)
            {
                if (!string.IsNullOrWhiteSpace(cKernel.Devices[0].Name))
                {
                    return cKernel.Devices[0].Name;
                }
            }
            return _defaultDeviceName;
        }

        /// <summary>
        /// Converts the bytes into a packet, reads it as a CFileContainer, replaces its kernel with
        /// one carrying the new virtual DID and converts it back to bytes. It returns null for
        /// null, empty or unparsable input.
        /// </summary>
        private byte[] EmbedVirtualDIDInFileContainer(byte[] data)
        {
            if (data != null && data.Length > 0) {
                uint hmm = 0;
                SPacket p = ByteArrayToPacket(data, ref hmm);
                CFileContainer f = new CFileContainer();
                if (f.SetPacketData(p)) {
                    CKernel cKernelModified = EmbedVirtualDIDInKernel(f.Kernel);
                    f.Kernel = cKernelModified;
                    SPacket fPacket = f.GetPacketData();
                    return RmrProtocol_V10.C1Packet.PacketToByteArray(fPacket);
                }
            }
            return null;
        }

        private CKernel EmbedVirtualDIDInKernel(RmrProtocol_V10.CKernel cKernel)
        {
            if (cKernel != null && cKernel.Devices.Length > 0) {

                // One 10-character random string is shared by every device, and each push gets a
                // new one.
                string virtdid = HandlerUtils.HandlerUtils.RandomString(10);

                for (int i = 0; i < cKernel.Devices.Length; ++i) {
                    cKernel.Devices[i].VirtualDID = virtdid;
                }
            }

            return cKernel;
        }

        private static CKernel GetCKernelFromByteArray(byte[] sdfByteArray)
        {
            // Null bytes and a container that fails to parse both give null.
            if (sdfByteArray != null) {
                uint hmm = 0;
                SPacket p = RmrProtocol_V10.C1Packet.ByteArrayToPacket(sdfByteArray, ref hmm);
                CFileContainer f = new CFileContainer();
                if (!f.SetPacketData(p)) {
                    return null;
                }

                return f.Kernel;
            }

            return null;
        }

        /// <summary>
        /// Sends deletes in order for ARCHIVE, then CSV, then HOST_SWCON. Each type is recorded
        /// with AddDeleteRequest only after its send succeeds. It stops at the first failure; if
        /// the CSV send fails, only ARCHIVE is recorded and DeleteFilesError is returned.
        /// HandleDeleteFileReply compares the replies against these records.
        /// </summary>
        private CmnHandlerReturnCode CleanDeviceDirectories(string connectionString)
        {
            _logger.Debug("[GRHandler][PushSDF_Step1][CleanDeviceDirectories] Send DeleteFile commands");
            DataTunnelCommon.EStatusValue sStatus = DataTunnelCommon.EStatusValue.Success;

            sStatus = DeleteFiles(connectionString, EUploadDownloadFileTypes.FILE_TYPE_ARCHIVE);
            switch (sStatus)
            {
                case DataTunnelCommon.EStatusValue.Success:
                case DataTunnelCommon.EStatusValue.Pending:
                    _pushDataContext.AddDeleteRequest(EUploadDownloadFileTypes.FILE_TYPE_ARCHIVE);
                    sStatus = DeleteFiles(connectionString, EUploadDownloadFileTypes.FILE_TYPE_CSV);
                    switch (sStatus)
                    {
                        case DataTunnelCommon.EStatusValue.Success:
                        case DataTunnelCommon.EStatusValue.Pending:
                            _pushDataContext.AddDeleteRequest(EUploadDownloadFileTypes.FILE_TYPE_CSV);
                            sStatus = DeleteFiles(connectionString, EUploadDownloadFileTypes.FILE_TYPE_HOST_SWCON);
                            switch (sStatus)
                            {
                                case DataTunnelCommon.EStatusValue.Success:
                                case DataTunnelCommon.EStatusValue.Pending:
                                    _pushDataContext.AddDeleteRequest(EUploadDownloadFileTypes.FILE_TYPE_HOST_SWCON);
                                    return CmnHandlerReturnCode.NoError;

                                default:
                                    _logger.Error("[GRHandler][PushSDF_Step1][CleanDeviceDirectories] DeleteFiles Software FAILED with error of {0}", sStatus.ToString());
                                    return CmnHandlerReturnCode.DeleteFilesError;
                            }

                        default:
                            _logger.Error("[GRHandler][PushSDF_Step1][CleanDeviceDirectories] DeleteFiles Config FAILED with error of {0}", sStatus.ToString());
                            return CmnHandlerReturnCode.DeleteFilesError;
                    }

                default:
                    _logger.Error("[GRHandler][PushSDF_Step1][CleanDeviceDirectories] DeleteFiles TFTP FAILED with error of {0}", sStatus.ToString());
                    return CmnHandlerReturnCode.DeleteFilesError;

            }

        }

        private DataTunnelCommon.EStatusValue DeleteFiles(string connectionString, EUploadDownloadFileTypes filetype)
        {
            DataTunnelCommon.EStatusValue retstatus = DataTunnelCommon.EStatusValue.Failure;

            CDeleteFiles delFiles = new CDeleteFiles();
            // The file type travels in CommandType, and the reply is counted by that same field.
            delFiles.CommandType = (byte)filetype;
            SPacket data = delFiles.GetPacketData();

            //Send the command msg to the device
            retstatus = SendToConversionDT(connectionString,
                                                                        DataTunnelCommon.EDataType.Command,
                                                                        data);

            switch (retstatus)
            {
                case DataTunnelCommon.EStatusValue.Success:
                case DataTunnelCommon.EStatusValue.Pending:
                    break;

                default:
                    _logger.Error("[GRHandler] FAILED to send Delete command {0} to {1} with error of {2}", delFiles, connectionString, retstatus.ToString());
                    break;
            }
            return retstatus;
        }


        #endregion

        #region Disconnect Methods

        /// <summary>
        /// Full teardown. It answers whatever operation was in progress with a failure packet, asks
        /// the tunnel to disconnect, releases per-connection resources and disposes the tunnel. A
        /// new ConnectToDevice_S is needed afterwards. The message given to DisconnectStateBehavior
        /// is the fixed remote-device text.
        /// </summary>
        public DataTunnelCommon.EStatusValue DisconnectFromDevice(string connectionString, IBasicDiscoveryData discoveryData = null)
        {
            _logger.Debug("[GRHandler][DisconnectFromDevice] Received Disconnect from App. Handler State is {0}", _handlerContext.CurrentState);

            DataTunnelCommon.EStatusValue retVal = DataTunnelCommon.EStatusValue.NoConnection;
            DisconnectStateBehavior(connectionString, "Disconnected by remote device.");
            if (_conversionDT != null)
            {
                retVal = _conversionDT.DisconnectFromDevice(connectionString);
            }

            // Cleanup the resources we used over the connection lifetime.
            DisconnectDataTunnel();

            //Get rid of the data tunnel.
            DisposeConversionDT();

            return retVal;
        }

        #endregion

        #region Private Helper Methods

        private void HandleSystemDefaultOrReset(string connectionString, C1LocatorCommon.EDeviceType devType,
            DataTunnelCommon.EDataType dataType, Constants.EPayloadType messageType)
        {
            // Skipped once the state is Disconnected, so a second Reset or SystemDefault does not
            // repeat the teardown.
            if (_handlerContext.CurrentState != StackState.Disconnected)
            {
                string errorMessage = string.Empty;
                if (messageType == Constants.EPayloadType.Reset)
                {
                    errorMessage = "The stack issued a system reset message. Disconnecting from stack.";
                }
                else
                {
                    errorMessage = "The stack issued a system default message. Disconnecting from stack.";
                }

                DisconnectStateBehavior(connectionString, errorMessage);
                DeviceDisconnected_S(errorMessage);
                // With one argument this binds to the lighter DisconnectFromDevice(string).
                DisconnectFromDevice(_handlerContext.StackAddress);
            }

        }

        /// <summary>
        /// Builds a failure reply for the operation in progress, chosen by the stack state, so the
        /// app's pending request finishes. When pushing, it also clears the push context.
        /// Disconnected, STARTING and unlisted states send nothing.
        /// </summary>
        private void DisconnectStateBehavior(string connectionString, string message)
        {
            StackState state = _handlerContext.CurrentState;
            switch (state)
            {
                case StackState.Pushing:
                    ReportProgress(ProgressEvents.PushingButtonCaption);
                    if (_pushDataContext != null)
                    {
                        ReportProgress(ProgressEvents.PushingButtonCaption);
                        DataReceived_S(connectionString, C1LocatorCommon.EDeviceType.Generic, DataTunnelCommon.EStatusValue.NoConnection, DataTunnelCommon.EDataType.Command, PushSDF_Failure(_pushDataContext.SolutionName, message));
                        CleanupPushContext(_pushDataContext);

                    }
                    break;
                case StackState.Firmwareing:
                    ReportProgress(ProgressEvents.EPPT_FirmwareUpdateFailure);
                    CFirmwareUpdate fw = new CFirmwareUpdate();
                    fw.SuccessStatus = false;
                    fw.Message = message;
                    DataReceived_S(connectionString, C1LocatorCommon.EDeviceType.Generic, DataTunnelCommon.EStatusValue.NoConnection, DataTunnelCommon.EDataType.Command, fw.GetPacketData());
                    break;

                case StackState.WaitingConnect:
                    ReportProgress(ProgressEvents.EPPT_DeviceConnectFaild);
                    CConnect c = new CConnect();
                    c.SuccessStatus = false;
                    c.Connection = new CConnection();
                    c.Connection.SuccessStatus = false;
                    c.Connection.CommandPort = 0;
                    c.Message = EnumDescription.GetDescription(CmnHandlerErrorCodes.ConnectionFailure);
                    // In the connecting state the connection timer is removed so it cannot send a
                    // second, timed-out failure.
                    CleanupOperationalTimeout(new ElapsedEventHandler(ConnectionTimeoutElapsed));
                    DataReceived_S(connectionString, C1LocatorCommon.EDeviceType.Generic, DataTunnelCommon.EStatusValue.NoConnection, DataTunnelCommon.EDataType.Command, c.GetPacketData());
                    break;

                case StackState.UpdatingLiveValues:
                case StackState.GettingLiveValues:
                    ReportProgress(ProgressEvents.Live_Retrieved);

                    CGetLiveValues l = new CGetLiveValues();
                    l.SuccessStatus = false;
                    l.Message = message;
                    DataReceived_S(connectionString, C1LocatorCommon.EDeviceType.Generic, DataTunnelCommon.EStatusValue.NoConnection, DataTunnelCommon.EDataType.Command, l.GetPacketData());
                    break;

                case StackState.GettingLog:
                    ReportProgress(ProgressEvents.Log_Retrieved);
                    CGetLog g = new CGetLog();
                    g.SuccessStatus = false;
                    g.Message = message;
                    DataReceived_S(connectionString, C1LocatorCommon.EDeviceType.Generic, DataTunnelCommon.EStatusValue.NoConnection, DataTunnelCommon.EDataType.Command, g.GetPacketData());
                    break;

                case StackState.GettingSolution:
                    ReportProgress(ProgressEvents.RetrieveSolution);
                    CGetSystemFileCmd S = new CGetSystemFileCmd();
                    S.SuccessStatus = false;
                    S.Message = message;
                    DataReceived_S(connectionString, C1LocatorCommon.EDeviceType.Generic, DataTunnelCommon.EStatusValue.NoConnection, DataTunnelCommon.EDataType.Command, S.GetPacketData());
                    break;

                case StackState.Disconnected:
                case StackState.STARTING:
                default:
                    break;
            }
        }

        /// <summary>
        /// Builds an EPA UPLOAD payload from the box number, the file type (as a decimal), the name
        /// and the name's length, and sends it as a raw command stream. For SWCON_DIR, UPLOAD_MSGL
        /// is 13.
        /// </summary>
        private DataTunnelCommon.EStatusValue SendEPAUpload(string connectionString, int boxId, EUploadDownloadFileTypes fileType, string fileName)
        {
            DataTunnelCommon.EStatusValue retstatus = DataTunnelCommon.EStatusValue.Failure;
            CUPLOADCmd uploadFileCmd = new CUPLOADCmd();

            uploadFileCmd.UPLOAD.UPLOAD_BXN = boxId;
            uploadFileCmd.UPLOAD.UPLOAD_FT = Convert.ToDecimal(fileType);
            uploadFileCmd.UPLOAD.UPLOAD_MSG = fileName;
            uploadFileCmd.UPLOAD.UPLOAD_MSGL = uploadFileCmd.UPLOAD.UPLOAD_MSG.Length;

            string payloadData = string.Empty;
            uploadFileCmd.GetEPACommandPayload(out payloadData);

            //Construct the command packet structure
            CommPacketStructure cmd = new CommPacketStructure();

            cmd.CommandType = (byte)EPPT2RoomRCommon.ECommands.UPLOAD_CMD;
            cmd.PacketType = (byte)EPPT2RoomRCommon.EPacketTypes.T_CMD;
            cmd.PayloadData = payloadData;

            //Send the command msg to the device
            retstatus = SendToConversionDT(connectionString, DataTunnelCommon.EDataType.Command, cmd.GetDataStream());
            // Logged after the send. The returned status is not checked here.
            _logger.Debug("[GRHandler][SendEPAUpload] -- Requesting {0} of type {1} from {2}", fileName, fileType, boxId);

            return retstatus;

        }

        #endregion






        #region Timeout Management
        /// <summary>
        /// Disconnects, tells the app the connect timed out, and removes the timer. The timer
        /// repeats by default, so without this cleanup it would fire again.
        /// </summary>
        private void ConnectionTimeoutElapsed(object sender, ElapsedEventArgs e)
        {
            _logger.Error("{GRHandler][ConnectionTimeoutElapsed -- Connection Timed out.");
            DisconnectFromDevice(_handlerContext.StackAddress);
            CConnect conn = new CConnect();
            conn.SuccessStatus = false;
            conn.Message = EnumDescription.GetDescription(CmnHandlerErrorCodes.ConnectionTimedOut);
            DataReceived_S(_handlerContext.StackAddress, C1LocatorCommon.EDeviceType.Generic, DataTunnelCommon.EStatusValue.Timeout, DataTunnelCommon.EDataType.Command, conn.GetPacketData());
            ReportProgress(ProgressEvents.EPPT_DeviceConnectFaild);
            CleanupOperationalTimeout(new ElapsedEventHandler(ConnectionTimeoutElapsed));
        }

        /// <summary>
        /// Creates and starts a timer only when none exists. An existing timer is just restarted,
        /// and the interval and handler passed in are not applied to it.
        /// </summary>
        private void SetupOperationalTimeout(double timeoutInterval, ElapsedEventHandler timerElapsedCallBack)
        {
            lock (_operationalTimerLock)
            {
                if (_operationTimer == null)
                {
                    _logger.Debug("Creating/Starting operational timer.");
                    _operationTimer = new Timer(timeoutInterval);
                    _operationTimer.Elapsed += timerElapsedCallBack;
                    _operationTimer.Start();
                }
                else
                {
                    _logger.Debug("Restarting operational timer.");
                    _operationTimer.Stop();
                    _operationTimer.Start();
                }
            }
        }

        /// <summary>
        /// Stops, unhooks, disposes and sets the timer to null under the lock. A second call finds
        /// null and does nothing.
        /// </summary>
        private void CleanupOperationalTimeout(ElapsedEventHandler timerElapsedCallBack)
        {
            //protect from thread race condition
            try
            {
                lock (_operationalTimerLock)
                {
                    if (_operationTimer != null)
                    {
                        // This simplifies a lot as we are usually already in the callback cleaning up
                        _logger.Debug("Stopping operational timer.");
                        _operationTimer.Stop();
                        _operationTimer.Elapsed -= timerElapsedCallBack;
                        _operationTimer.Dispose();
                        _operationTimer = null;
                    }
                }
            }
            catch (NullReferenceException r)
            {
                _logger.Debug("[GRHandler][CleanupOperationalTimeout] -- Looks like I am being called twice in quick succession. {0}", r.ToString());
            }
        }
        #endregion
        #region - Finish up Device connection -

        /// <summary>
        /// Finishes the connect only while in WaitingConnect and only when the vboxtable live
        /// values build a VTable. It then removes the timer, moves to Idle and raises a success
        /// connect packet with the stored credentials and the command port from the stack address.
        /// It always returns null, so ProcessPacket forwards nothing more.
        /// </summary>
        private SPacket? ConnectionSuccess(IEnumerable<SPacket> liveValues)
        {
            if (_handlerContext.CurrentState == StackState.WaitingConnect && _handlerContext.SetVTableWithLiveValues(liveValues)!= null)
            {
                CleanupOperationalTimeout(new ElapsedEventHandler(ConnectionTimeoutElapsed));
                _handlerContext.ChangeState(StackState.Idle, false);
                // Both events are reported in this order once the VTable is in place.
                ReportProgress(ProgressEvents.EPPT_DeviceConnectFaild);
                ReportProgress(ProgressEvents.EPPT_Connecting2Device);
                CConnect connect = new CConnect();
                connect.SuccessStatus = true;
                connect.Connection = new CConnection();
                connect.Connection.UsrName = _handlerContext.Credentials.UserName;
                connect.Connection.Password = _handlerContext.Credentials.Password;
                connect.Connection.CommandPort = StackContextUtils.GetCommandPort(_handlerContext.StackAddress);
                connect.Connection.SuccessStatus = true;

                if (DataReceived_S != null)
                    DataReceived_S(_handlerContext.StackAddress, C1LocatorCommon.EDeviceType.Core, DataTunnelCommon.EStatusValue.Success,
                        DataTunnelCommon.EDataType.Command, connect.GetPacketData());
            }
           
            return null;
        }

        /// <summary>
        /// Sets the state to Disconnected, removes the connection timer, raises a failed connect
        /// packet carrying the error description, then disconnects through the one-argument
        /// overload. It always returns null.
        /// </summary>
        private SPacket? ConnectionFailure(CmnHandlerErrorCodes errorcode)
        {
            _handlerContext.ChangeState(StackState.Disconnected, false);
            CleanupOperationalTimeout(new ElapsedEventHandler(ConnectionTimeoutElapsed));
            CConnect connect = new CConnect();
            connect.SuccessStatus = false;
            connect.Connection = new CConnection();
            connect.Connection.SuccessStatus = false;
            connect.Connection.CommandPort = 0;
            connect.Message = EnumDescription.GetDescription(errorcode);
            if (DataReceived_S != null)
            {
                // The packet status is Success, while SuccessStatus inside the connect packet is
                // false and carries the failure.
                DataReceived_S(_handlerContext.StackAddress, C1LocatorCommon.EDeviceType.Core, DataTunnelCommon.EStatusValue.Success,
                    DataTunnelCommon.EDataType.Command, connect.GetPacketData());
            }
            DisconnectFromDevice(_handlerContext.StackAddress);
            ReportProgress(ProgressEvents.EPPT_DeviceConnectFaild);
            return null;
        }
        #endregion - Finish up Device connection -


    }
}
