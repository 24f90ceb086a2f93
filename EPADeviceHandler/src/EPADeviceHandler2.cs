using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Timers;
using Common;
using Common.Interfaces;
using RenroNor;
using FileUpConvert;
using HandlerUtilities;
using HandlerUtilities.ConfigSections;
using HandlerUtilities.FileTransfer;
using RmrProtocol_V10;
using RmrProtocol_V10.Constants;
using RoomRSmartQ;
using Slf;
using CLogItem = Slf.LogItem;
using BrilaTor;

//----------------------------------------------------------------------------
// Summary:
//    Intent of this handler is to support the latest supported RmrProtocol
//    version in EPADevice object set. Must pass in type into constructor.
//----------------------------------------------------------------------------
namespace EPADeviceHandler
{

  public partial class EPADeviceHandler2 : IAMDeviceFamilyHandler, IConversionDataTunnel, IDataTunnelExtension,
    ISendCollectionOfLiveValues, IRequestExternalNamespace, ISerializeTranslation, IDisposable, IProgressProvider,
    IDataTunnelDiscoveredDataExtention
  {
    /// <summary>
    /// States of the handler's state machine. SetTransitionStates builds sequences of these, and
    /// GetNextTransitionState hands them out one at a time. DoWorkInCurrentState runs an action for
    /// most of them. Offline, Connecting, GettingLogFiles, FirmwareUpload, TellStackAboutFirmware,
    /// Disconnecting and Unknown have no action there; they only mark which incoming reply the
    /// handlers will accept.
    /// </summary>
    private enum EOnlineStateMachine
    {
      /// <summary>
      /// The only state in which CanConnect lets a new connection start. The heartbeat returns at
      /// once while in this state.
      /// </summary>
      Offline,
      /// <summary>
      /// The first entry of the connect sequence, held while the connect reply is awaited. When a
      /// direct connection times out here, the heartbeat may retry with a lower version.
      /// </summary>
      Connecting,
      GettingVBoxTable,
      /// <summary>
      /// Reached after the VBox table during connect; each device's network file is downloaded and
      /// counted under the TransferFile reply list.
      /// </summary>
      GettingNetworkInfo,
      /// <summary>
      /// Reached during connect and in the stack-changed refreshes. PLink tables arrive as
      /// LiveValuesCommand replies tagged with _PlinkFileName.
      /// </summary>
      GettingPLinkDevicesTables,
      GettingNetworkInfoAndPlinkDeviceTables,
      /// <summary>
      /// The step where the software directory listing is read and then the project file is read;
      /// the retry counter is kept through this state.
      /// </summary>
      GettingProjectFile,
      ProcessingProjectFile,
      GotProjectFile,
      /// <summary>
      /// Shared by connect and push. One live-values archive is expected from each VTable device.
      /// </summary>
      GettingLiveValues,
      /// <summary>
      /// The resting state. HandleIncomingCommand passes plain value and status replies up only
      /// while in this state.
      /// </summary>
      Connected,
      PushingProject,
      PrepProjectFiles,
      DeleteTftpFiles,
      DeleteConfigFiles,
      DeleteSoftwareFiles,
      TransferProjectFiles,
      TellProjectUpload,
      TellCsvUpload,
      RunMasterInit,
      PushingProjectDone,
      CommittingProject,
      PrepCommitProjectFiles,
      TransferCommitProjectFiles,
      TellCommitProjectUpload,
      CommittingProjectDone,
      Disconnecting,
      GettingLogFiles,
      GettingLogFilesFinished,
      FirmwareUpload,
      SendFirmwareToStack,
      TellStackAboutFirmware,
      WaitForFirmwareToFinish,
      ResetStack,
      PlinkFirmwareDone,
      /// <summary>
      /// GetNextTransitionState returns this once a sequence is empty or used up;
      /// DoWorkInCurrentState only logs it as unhandled.
      /// </summary>
      Unknown,
      /// <summary>
      /// The last entry of both stack-changed refresh sequences; FinishProcess clears the step list
      /// and returns to Connected.
      /// </summary>
      Done,
      GetLocateStatus,
      SendPushedProjectUp,
      TellStackChanged,
      GetSafetyMute,
    }

    /// <summary>
    /// Remote file names requested from the stack. Replies are matched against
    /// _SoftwareDirectoryName and _LogFileName by substring, and _PlinkFileName tags the expected
    /// PLink table replies in _MultipleCommandResponses.
    /// </summary>
    private const string _VBoxFileName = "vboxtable.txt";
    private const string _NetworkInfoFileName = "network.txt";
    private const string _PlinkFileName = "PLinkDevices.txt";
    private const string _LogFileName = "syslog_all.tgz";
    private const string _SoftwareDirectoryName = "swcon_dir.txt";
    private const string _LiveValuesDownloadName = "live_all.tgz";
    /// <summary>
    /// Search patterns used by UnzipLiveValues. _TarballExtension is a plain substring test in
    /// UnzipAndSendLogs that keeps archives from being sent up.
    /// </summary>
    private const string _TarballSearchExtension = "*.tgz";
    private const string _TarballExtension = "tgz";
    private const string _CsvSearchExtension = "*.txt";
    /// <summary>
    /// ExtractKernelFromFile rejects project files whose on-disk version, as reported by
    /// FileConverter, is below this. SetTranslator also uses it as the version of default discovery
    /// data, and that value falls through to the default converter branch.
    /// </summary>
    private const ushort _MinimumSupportedVersion = 8;
    private const string _IncompatibleFileVersion = "Incompatible Version";
    private const string _FileConverterError = "File Converter Failed";
    /// <summary>
    /// Block size given to every FileTransfer instance created in this class.
    /// </summary>
    private const int _FileTransferBlockSize = 8192;
    private const string _CsvTranslationDirectoryName = "CSVTranslation";
    /// <summary>
    /// Command name sent by RunMasterInit. HandleIncomingRunCommand advances only when a reply
    /// carries both this name and the master-init command type.
    /// </summary>
    private const string _MasterInit = "Master_Init";
    /// <summary>
    /// Firmware status texts. The start, continue and restart strings (or, for PLink, start,
    /// flash-write and success) seed the expected-reply list for each device. The three error
    /// strings are tested as substrings in HandleIncomingFirmwareUpload to abort the update.
    /// </summary>
    private const string _StartFirmwareUpdate = "Starting...";
    private const string _ContinueFirmwareUpdate = "File transfer done. Updating...";
    private const string _PLinkContinueFirmwareUpdate = "Writing to FLASH";
    private const string _RestartFirmwareUpdate = "SUCCESSFUL - Requires reset";
    private const string _PLinkFirmwareUpdateSuccess = "SUCCESS";
    private const string _FirmwareUpdateError1 = "ERROR Missing File";
    private const string _FirmwareUpdateError2 = "ERROR - File Transfer";
    private const string _FirmwareUpdateError3 = "FAILED - Dnload Unsuccessful";
    /// <summary>
    /// A firmware reply containing this text is marked successful, so a stack with no matching
    /// PLink devices does not fail the update.
    /// </summary>
    private const string _PLinkeUPDATE_NOPLINK_DEVICES = "No Matching PLink Devices";
    /// <summary>
    /// The first byte of every EPA frame. ProcessRawQ resynchronizes on it when a buffer does not
    /// start with it.
    /// </summary>
    private const byte _EPAFrameStartByte = 1;
    /// <summary>
    /// Held around several check-state-then-advance blocks in the reply handlers, and in
    /// CleanupOnFailure and ResetState. Other writes to CurrentState do not take it.
    /// </summary>
    private readonly object _CurrenStateLock = new object();
    /// <summary>
    /// The step sequence currently in force. SetTransitionStates replaces it as a whole, and it is
    /// read only through _StateTransitionListIndex.
    /// </summary>
    private List<EOnlineStateMachine> _StateTransitionList = new List<EOnlineStateMachine>();
    /// <summary>
    /// Position of the frame-length field inside an EPA frame, set to 9 in the constructor.
    /// ProcessRawQ also treats it as the smallest buffer worth parsing.
    /// </summary>
    private readonly int _EPAFrameLengthOffset;
    /// <summary>
    /// Version-specific converter between IRCommand objects and EPA bytes. SetTranslator sets it on
    /// each connect; while it is null, TranslateAndSendCommand sends nothing.
    /// </summary>
    private IRoomrConverter _Translator;
    private readonly DeviceTunnel _Tunnel = new DeviceTunnel();
    private readonly Slf.ILogger _Log = Slf.LoggerService.GetLogger();
    /// <summary>
    /// Guards the step list and its index in GetNextTransitionState, DisconnectFromDevice,
    /// FinishProcess and ResetState.
    /// </summary>
    private readonly object _TransitionLock = new object();
    /// <summary>
    /// Index of the next state to hand out. ProcessProjectFile moves it back by two to repeat the
    /// project download.
    /// </summary>
    private int _StateTransitionListIndex;
    /// <summary>
    /// Number of re-download attempts ProcessProjectFile allows before it reports a parse failure.
    /// </summary>
    private const int _MaxRetryCount = 3;
    private int _RetryCount;
    /// <summary>
    /// Translated incoming commands waiting for the command thread. ProcessRawQ adds them at Normal
    /// priority and ProcessQ drains that priority.
    /// </summary>
    private readonly RoomRSmartQueue _IncomingCommandQ = new RoomRSmartQueue();
    private Thread _QThread;
    private readonly object _QLock = new object();
    /// <summary>
    /// Raw byte chunks from the tunnel, in arrival order. A frame may span several chunks, and one
    /// chunk may hold several frames.
    /// </summary>
    private readonly Queue<byte[]> _RawDataQueue = new Queue<byte[]>();
    private Thread _RawQThread;
    private readonly object _RawDataQLock = new object();
    private string _ConnectionString;
    private readonly EDeviceType _DeviceType;
    readonly TempDirectoryMgr _TempDirMgr = new TempDirectoryMgr();
    /// <summary>
    /// Outstanding replies per payload type, each stored as (device name, expected message). A
    /// multi-device step finishes when its list is empty. SetMultipleResponseList fills the lists
    /// from the VTable.
    /// </summary>
    readonly Dictionary<EPayloadType, List<Tuple<string, string>>> _MultipleCommandResponses = new Dictionary<EPayloadType, List<Tuple<string, string>>>();
    IProgress<ProgressArgs> _ProgressObserver;
    private IDiscoveryDeviceInfo _DiscoveryData;
    /// <summary>
    /// Project given by the caller for a push. SendSetSystemFileCommand loads it; prep, transfer,
    /// rename and reset steps read it; FinishPushingProject resets it.
    /// </summary>
    private readonly CSetSystemFileCmd _PushedProject = new CSetSystemFileCmd();
    private readonly CCommitProjectFile _PushedCommitProject = new CCommitProjectFile();
    private NetworkCredential _Credentials;
    /// <summary>
    /// Connect arguments kept for a retry after a translator mismatch or a connect timeout. The
    /// heartbeat clears it once the state is no longer Connecting.
    /// </summary>
    ConnectionBlob connectionBlobTemp;
    /// <summary>
    /// Number of entries across all reply lists when they were last built. It is the denominator
    /// for firmware progress.
    /// </summary>
    private int totalExpectedResponses;
    private string _ProjectFilePath;
    /// <summary>
    /// Local path of the compressed CSV translation built by the prep threads; it is uploaded after
    /// the project file and then named in the CSV download command.
    /// </summary>
    private string _CsvProjectTarball;
    /// <summary>
    /// Five-second timer that drives keepalives, per-state timeouts and queue restarts.
    /// </summary>
    private readonly System.Timers.Timer _HeartbeatTimer = new System.Timers.Timer();
    /// <summary>
    /// Time the last incoming command was handled. Every timeout in HeartbeatTimer_Elapsed is
    /// measured from this value.
    /// </summary>
    private DateTime _LastCommandTime = DateTime.Now;
    private CFirmwareUpdate _FirmwareUpdateCommand;
    private HandlerSettings _Settings;
    /// <summary>
    /// Minimum gap, in milliseconds, between two frames sent by TranslateAndSendCommand.
    /// </summary>
    private readonly int _SendDuration = 50;
    /// <summary>
    /// Tick time of the last frame sent, read by the rate limiter.
    /// </summary>
    private long _LastCommandSendTicks = DateTime.Now.Ticks;
    /// <summary>
    /// Always false, so every request sets UseFTP and all files move through FileTransfer.
    /// </summary>
    private readonly bool _UseNewFileTransfer = false;
    private EOnlineStateMachine _CurrentState;
    /// <summary>
    /// Seconds a firmware step may go without an incoming command. PLink updates get twice the
    /// default.
    /// </summary>
    private int _FirmwareTimeout;
    /// <summary>
    /// Wraps _CurrentState so that every change is logged at debug level. The property itself takes
    /// no lock.
    /// </summary>
    private EOnlineStateMachine CurrentState
    {
      get => _CurrentState;
      set
      {
        _CurrentState = value;
        Log(MethodInfo.GetCurrentMethod().Name,
            string.Format("Current state changing to {0}", value), LogLevel.Debug);
      }
    }

    #region Event Declarations

    /// <summary>
    /// Raised by SendDataUpStack with the connection string, device type, status, data type and
    /// command.
    /// </summary>
    public event DataReceivedDelegate_S DataReceived_S;

    // Called when a connection to a device is terminated.
    public event DisconnectedDelegate DeviceDisconnected_S;

    // Sends a collection of live value data objects
    public event CollectionOfLiveData_Receive LiveDataReceive;

    // Event for when the VTable is changed, so we know to use a new one
    public event VTableChagnedDelegate VTableChanged;

    /// <summary>
    /// Raised when a commit sequence reaches CommittingProjectDone.
    /// </summary>
    public event QuickCommitFinishedDelegate QuickCommitFinished;

    /// <summary>
    /// Raised with the project file name read from the stack's software directory listing, or with
    /// an empty string when none was found.
    /// </summary>
    public event StackProjectFileNameUpdateDelegate StackProjectFileNameUpdate;

    #endregion

    /// <summary>
    /// Stores the device type, loads the handler settings, starts the heartbeat timer and
    /// subscribes to tunnel events. No connection is made until ConnectToDevice_S is called.
    /// </summary>
    public EPADeviceHandler2(EDeviceType devType)
      : base()
    {
      _DeviceType = devType;
      // The frame-length field starts at byte 9 of each frame.
      _EPAFrameLengthOffset = 9;
      _Settings = HandlerUtils.RefreshAndGetConfiguration();

      //Heartbeat
      _HeartbeatTimer.Elapsed += HeartbeatTimer_Elapsed;
      _HeartbeatTimer.Interval = 5000;
      // The timer runs from construction, but HeartbeatTimer_Elapsed returns at once until the
      // state leaves Offline.
      _HeartbeatTimer.Enabled = true;

      _Tunnel.DataReceived += Tunnel_DataReceived;
      _Tunnel.DeviceDisconnected += Tunnel_DeviceDisconnected;
    }

    #region IDisposable Members
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// When disposing is true, stops and unhooks the timer, unhooks and disposes the tunnel, and
    /// disposes the command queue. When it is false, as from the finalizer, nothing is released.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        _HeartbeatTimer.Enabled = false;
        _HeartbeatTimer.Close();
        _HeartbeatTimer.Elapsed -= HeartbeatTimer_Elapsed;
        _Tunnel.DataReceived -= Tunnel_DataReceived;
        _Tunnel.DeviceDisconnected -= Tunnel_DeviceDisconnected;
        _Tunnel.Dispose();
        _IncomingCommandQ.Dispose();
      }
    }

    ~EPADeviceHandler2()
    {
      Dispose(false);
    }
    #endregion

    public Dictionary<string, EDataType> GroupTypes { get; set; }

    /// <summary>
    /// Project model from the last project file parsed by ExtractKernelFromFile; it is cleared on
    /// connect and on disconnect.
    /// </summary>
    public CKernel Kernel { get; set; }

    /// <summary>
    /// Device table built from files downloaded from the stack. This class assigns it through
    /// SetVTable so that VTableChanged is raised.
    /// </summary>
    public CVTable VTable { get; set; }

    /// <summary>
    /// Starts the connect sequence. It picks a converter for the discovered device family and
    /// version, clears Kernel and VTable, enters Connecting and sends the translated connect
    /// request. The returned status comes from the tunnel; the outcome arrives later through
    /// HandleIncomingConnectPacket. If the state is not Offline, nothing is sent and
    /// ConnectionFailure is returned.
    /// </summary>
    public ECommStatusValue ConnectToDevice_S(string connectionString, IRCommand data, string userName, string password, IDiscoveryDeviceInfo discoveryData)
    {
      var retVal = ECommStatusValue.ConnectionFailure;
      _Credentials = new NetworkCredential(userName, password);
      _DiscoveryData = discoveryData;
      // Discovery data, when given, overrides the device type passed to the constructor. A retry
      // with changed discovery data can therefore select another converter.
      SetTranslator(discoveryData != null ? (EDeviceType)discoveryData.DeviceFamily : _DeviceType);
      // Kept so that a translator mismatch or a connect timeout can call this method again with
      // the same arguments.
      connectionBlobTemp = new ConnectionBlob(connectionString, userName, password, data, _DiscoveryData);
      if (CanConnect())
      {
        Kernel = null;
        SetVTable(null);
        SetTransitionStates(EOnlineStateMachine.Connecting);
        // The connect list starts with Connecting itself, so after this call the index points at
        // GettingVBoxTable for the connect reply to pick up.
        CurrentState = GetNextTransitionState();

        _ConnectionString = connectionString;

        if (_Translator.ConvertToEPA(data, out var convertedData, VTable))
        {
          Log(MethodInfo.GetCurrentMethod().Name,
              "Trying to connect to " + connectionString, LogLevel.Debug);
          // Only the first translated frame of the connect request is sent.
          retVal = _Tunnel.Connect(connectionString, convertedData[0]);
          ReportProgress(EProgressEvents.ConnectionInitiated);
        }
        else
        {
          Log(MethodInfo.GetCurrentMethod().Name, "Failed to translate connect request to " + connectionString, LogLevel.Error);
          SendDataUpStack(ECommStatusValue.ConnectionFailure, ECommDataType.ConnectionData, null);
          // Undoes the sequence and returns to Offline, so CanConnect allows the next attempt.
          _MultipleCommandResponses.Remove(EPayloadType.TransferFile);
          _StateTransitionList.Clear();
          _StateTransitionListIndex = 0;
          CurrentState = EOnlineStateMachine.Offline;
        }
      }
      else
      {
        Log(MethodInfo.GetCurrentMethod().Name, string.Format("Failed to connect because CanConnect is false. Current state is {0}", CurrentState), LogLevel.Warning);
      }
      return retVal;
    }

    /// <summary>
    /// Reports the event with a value of 0.
    /// </summary>
    private void ReportProgress(EProgressEvents progressEvent)
    {
      ReportProgress(new ProgressArgs(progressEvent, 0));
    }

    /// <summary>
    /// Disconnects the tunnel, drops the pending sequence and queued raw data, returns to Offline,
    /// and clears VTable and Kernel. Many failure paths end here, including connect and live-value
    /// timeouts, a null VTable in SetMultipleResponseList, and a device reset.
    /// </summary>
    public ECommStatusValue DisconnectFromDevice(string connectionString, IDiscoveryDeviceInfo discoveryData = null)
    {
      Log(MethodInfo.GetCurrentMethod().Name, "Disconnecting from device", LogLevel.Debug);
      ReportProgress(EProgressEvents.ProgressStop);
      var retVal = _Tunnel.Disconnect();

      lock (_TransitionLock)
      {
        _StateTransitionList.Clear();
        _StateTransitionListIndex = 0;
      }

      lock (_QLock)
      {
        // Clears the Background priority of the command queue, while ProcessRawQ adds translated
        // commands at Normal priority.
        _IncomingCommandQ.ClearQueue(RoomRSmartQueue.EPriority.Background);
        _RawDataQueue.Clear();
      }

      CurrentState = EOnlineStateMachine.Offline;
      SetVTable(null);
      Kernel = null;
      return retVal;
    }

    /// <summary>
    /// Asks a new default converter rather than the one chosen for the connected device, so the
    /// answer does not depend on the connection.
    /// </summary>
    public int GetMaxSupportedFirmwareVersion()
    {
      var translator = new EPAT2RoomR();
      return translator.GetMaxSupportedFirmwareVersion();
    }

    /// <summary>
    /// Registers the observer that ReportProgress reports to. Until it is set, progress reports are
    /// skipped.
    /// </summary>
    public void Receive(IProgress<ProgressArgs> progressObserver)
    {
      _ProgressObserver = progressObserver;
    }

    /// <summary>
    /// Entry point for commands from the layer above. Logs, project reads, project pushes, firmware
    /// updates and commits start their state sequences; the read, push, firmware and commit paths
    /// return Pending, and the log path returns the send status. Any other payload is translated
    /// and sent directly, and its reply is routed by HandleIncomingCommand.
    /// </summary>
    public ECommStatusValue SendCommandToDevice_S(string connectionString, ECommDataType dataType, IRCommand irobj)
    {
      ECommStatusValue retVal;
      switch (irobj.PayloadType)
      {

        case EPayloadType.LogCommand:
          {
            retVal = SendGetLogCommand(irobj);
            break;
          }
        case EPayloadType.SystemFileCommand:
          retVal = SendGetSystemFileCommand();
          break;
        case EPayloadType.SetSystemFileCommand:
          retVal = SendSetSystemFileCommand(irobj);
          break;
        case EPayloadType.FirmwareUpload:
          retVal = SendFirmwareUploadCommand(irobj);
          break;
        case EPayloadType.CommitProject:
          retVal = SendCommitProjectFile(irobj);
          break;
        default:
          // Passing the payload type means that a failed send removes any outstanding reply list
          // for that type.
          retVal = TranslateAndSendCommand(dataType, MethodInfo.GetCurrentMethod().Name, irobj.PayloadType, irobj);
          break;
      }

      return retVal;
    }

    /// <summary>
    /// Writes the current VTable as CSV to the given path through ConvertSolutionToCSV, and reports
    /// whether the error code stayed at Success.
    /// </summary>
    public bool SerializeTranslation(string pathFileName)
    {
      var errorCode = EPAT2RoomR.EErrorCodes.Success;
      ConvertSolutionToCSV(VTable, pathFileName, ref errorCode);
      return errorCode == EPAT2RoomR.EErrorCodes.Success;
    }

    /// <summary>
    /// True when any Dialog20 entry in Kernel has type 1; HasOldD20InStack below tests for type 0.
    /// Both read Kernel, which is null until a project file has been parsed.
    /// </summary>
    public bool HasNewD20InStack()
    {
      foreach (var dev in Kernel.Dialog20DevicePropsArray)
      {
        if (dev.Type == 1)
        {
          return true;
        }
      }

      return false;
    }

    public bool HasOldD20InStack()
    {
      foreach (var dev in Kernel.Dialog20DevicePropsArray)
      {
        if (dev.Type == 0)
        {
          return true;
        }
      }

      return false;
    }

    /// <summary>
    /// The one place that assigns VTable. It logs the caller's name and raises VTableChanged only
    /// for a non-null table, so clearing on connect or disconnect raises nothing.
    /// </summary>
    private void SetVTable(CVTable vTable, [CallerMemberName] string callingMethod = "")
    {
      VTable = vTable;
      Log(callingMethod, "VTable changed to " + (VTable?.ToString() ?? "null"), LogLevel.Debug);
      if (VTable != null)
      {
        VTableChanged?.Invoke();
      }
    }

    private bool CanConnect()
    {
      return (CurrentState == EOnlineStateMachine.Offline);
    }

    /// <summary>
    /// After a push, sends a SystemReset to all devices ('*') if the pushed project asked for one.
    /// The reply goes to HandleIncomingSystemReset, which disconnects.
    /// </summary>
    private void CheckForResetOnFilePush()
    {
      Log(MethodInfo.GetCurrentMethod().Name, "Checking to see if we need to reset the stack", LogLevel.Debug);
      if (_PushedProject.Reset)
      {
        var cmd = new CSystemReset() { Name = "*" };
        TranslateAndSendCommand(ECommDataType.Command, MethodInfo.GetCurrentMethod().Name, EPayloadType.SystemReset, cmd);
        Log(MethodInfo.GetCurrentMethod().Name, "Reset the stack", LogLevel.Debug);
      }
    }

    /// <summary>
    /// Shared failure exit for push and commit steps. It drops all reply lists, then either
    /// disconnects or returns to Connected while leaving the step list as it was. It then reports
    /// the given progress event and sends the status up with the given command.
    /// </summary>
    private void CleanupOnFailure(ECommStatusValue status, EProgressEvents progress, IRCommand command, bool failOnConnect)
    {
      _MultipleCommandResponses.Clear();
      lock (_CurrenStateLock)
      {
        if (failOnConnect)
        {
          DisconnectFromDevice(_ConnectionString);
        }
        else
        {
          CurrentState = EOnlineStateMachine.Connected;
        }
      }
      ReportProgress(progress);
      SendDataUpStack(status, ECommDataType.Command, command);
    }

    /// <summary>
    /// Asks every device ('*') for its network file as a DataConfig transfer from the device. The
    /// replies arrive as TransferFile and are handled by HandleIncomingTransferFileNetworkInfo.
    /// </summary>
    private void CreateAndSendGetNetworkInfo()
    {
      var cmdGetNetworkInfo = new CTransferFile()
      {
        FileType = (byte)EPAT2RoomR.EUploadDownloadFileTypes.DataConfig,
        Name = "*",
        BinaryFilename = _NetworkInfoFileName,
        ToDevice = false,
        UseFTP = !_UseNewFileTransfer
      };

      Log(MethodBase.GetCurrentMethod().Name, "Sending network info request to " + cmdGetNetworkInfo.Name, LogLevel.Debug);

      TranslateAndSendCommand(ECommDataType.Command, MethodBase.GetCurrentMethod().Name,
          EPayloadType.TransferFile, cmdGetNetworkInfo);
    }

    /// <summary>
    /// Asks every device for its PLink table. HandleIncomingGetLiveValuesPacket handles the replies
    /// as LiveValuesCommand objects, so GetPLinkTablesFromStack registers the expected list under
    /// that payload type.
    /// </summary>
    private void CreateAndSendGetPlinkFile()
    {
      var cmdGetPlinkFile = new CTransferFile()
      {
        BinaryFilename = _PlinkFileName,
        FileType = (byte)EPAT2RoomR.EUploadDownloadFileTypes.PlinkDataConfig,
        Name = "*",
        SuccessStatus = true,
        ToDevice = false,
        UseFTP = !_UseNewFileTransfer
      };

      TranslateAndSendCommand(ECommDataType.Command, MethodInfo.GetCurrentMethod().Name, EPayloadType.TransferFile, cmdGetPlinkFile);
    }

    /// <summary>
    /// Runs the action for CurrentState. Most actions send a request and return; the reply handler
    /// later advances the state and calls this again. A sequence is therefore a chain of
    /// reply-driven calls, running partly on the command thread and partly on thread-pool threads.
    /// The object parameter lets this method serve as a WaitCallback.
    /// </summary>
    private void DoWorkInCurrentState(object state)
    {
      Log(MethodInfo.GetCurrentMethod().Name, string.Format("Working in state {0}", CurrentState), LogLevel.Debug);
      // The retry counter is kept only through the download-and-parse pair, so ProcessProjectFile
      // can count repeated attempts; any other state resets it.
      if (CurrentState != EOnlineStateMachine.GettingProjectFile && CurrentState != EOnlineStateMachine.ProcessingProjectFile)
      {
        _RetryCount = 0;
      }
      switch (CurrentState)
      {
        case EOnlineStateMachine.Connected:
          ProcessConnectedState();
          break;
        case EOnlineStateMachine.DeleteConfigFiles:
          SendDeleteConfigFiles();
          break;
        case EOnlineStateMachine.DeleteSoftwareFiles:
          SendDeleteSoftwareFiles();
          break;
        case EOnlineStateMachine.DeleteTftpFiles:
          SendDeleteTftpFiles();
          break;
        case EOnlineStateMachine.Done:
          FinishProcess();
          break;
        case EOnlineStateMachine.GetLocateStatus:
          SendLocateToAllDevices();
          break;
        case EOnlineStateMachine.GetSafetyMute:
          SendSafetyMute();
          break;
        case EOnlineStateMachine.GettingLiveValues:
          GetLiveValuesFromStack();
          break;
        case EOnlineStateMachine.GettingLogFilesFinished:
          // All log files have already been sent up, so the temp files are removed and the state
          // returns to Connected.
          _TempDirMgr.DeleteConnectionTempDir();
          lock (_CurrenStateLock)
          {
            CurrentState = EOnlineStateMachine.Connected;
          }
          break;
        case EOnlineStateMachine.GettingNetworkInfo:
          GetNetworkInfoFromStack();
          break;
        // Both requests go out together. Each reply handler advances only when both the
        // TransferFile list and the LiveValuesCommand list are empty.
        case EOnlineStateMachine.GettingNetworkInfoAndPlinkDeviceTables:
          GetNetworkInfoFromStack();
          GetPLinkTablesFromStack();
          break;
        case EOnlineStateMachine.GettingPLinkDevicesTables:
          GetPLinkTablesFromStack();
          break;
        case EOnlineStateMachine.GettingProjectFile:
          GetProjectFileFromStack();
          break;
        case EOnlineStateMachine.GettingVBoxTable:
          GetVBoxTableFromStack();
          break;
        case EOnlineStateMachine.GotProjectFile:
          SendProjectFileUp();
          break;
        case EOnlineStateMachine.PlinkFirmwareDone:
          ProcessPlinkFirmwareDone();
          break;
        case EOnlineStateMachine.ProcessingProjectFile:
          ProcessProjectFile();
          break;
        case EOnlineStateMachine.CommittingProject:
        // Either name runs the commit prep on a thread-pool thread; the commit step list itself
        // begins with PrepCommitProjectFiles.
        case EOnlineStateMachine.PrepCommitProjectFiles:
          PrepCommitProjectForPush();
          break;
        case EOnlineStateMachine.PushingProject:
        // Either name runs the push prep on a thread-pool thread; the push step list begins with
        // PrepProjectFiles.
        case EOnlineStateMachine.PrepProjectFiles:
          PrepProjectForPush();
          break;
        case EOnlineStateMachine.CommittingProjectDone:
          FinishCommittingProject();
          break;
        case EOnlineStateMachine.PushingProjectDone:
          FinishPushingProject();
          break;
        case EOnlineStateMachine.ResetStack:
          SendResetCommandToStackAfterFirmwareUpdate();
          break;
        case EOnlineStateMachine.RunMasterInit:
          RunMasterInit();
          break;
        case EOnlineStateMachine.SendFirmwareToStack:
          SendFirmwareToStack();
          break;
        case EOnlineStateMachine.SendPushedProjectUp:
          SendPushedProjectUp();
          break;
        case EOnlineStateMachine.TransferCommitProjectFiles:
          TransferCommitProjectFileToStack();
          break;
        case EOnlineStateMachine.TransferProjectFiles:
          TransferProjectFileToStack();
          break;
        case EOnlineStateMachine.TellCommitProjectUpload:
          SendCommitProjectDownloadCommand();
          break;
        case EOnlineStateMachine.TellProjectUpload:
          SendProjectDownloadCommand();
          break;
        case EOnlineStateMachine.TellCsvUpload:
          SendCsvDownloadCommand();
          break;
        case EOnlineStateMachine.WaitForFirmwareToFinish:
          WaitForFirmwareToFinish();
          break;
        case EOnlineStateMachine.TellStackChanged:
          SendStackChanged();
          break;
        default:
          Log(MethodInfo.GetCurrentMethod().Name,
              string.Format("Unhandled state {0}", CurrentState), LogLevel.Error);
          break;
      }
    }

    /// <summary>
    /// Reports success, raises QuickCommitFinished and moves on. In the commit sequence the next
    /// state is Connected, whose action sends the connect notice and clears the lists.
    /// </summary>
    private void FinishCommittingProject()
    {
      ReportProgress(EProgressEvents.ProgressSuccessful);
      QuickCommitFinished?.Invoke();
      CurrentState = GetNextTransitionState();
      DoWorkInCurrentState(null);
    }

    /// <summary>
    /// Ends a stack-changed refresh. Under the transition lock it clears the reply lists and the
    /// step list and returns to Connected.
    /// </summary>
    private void FinishProcess()
    {
      lock (_TransitionLock)
      {
        _MultipleCommandResponses.Clear();
        _StateTransitionList.Clear();
        _StateTransitionListIndex = 0;
        CurrentState = EOnlineStateMachine.Connected;
      }
    }

    /// <summary>
    /// Sends a reset if the pushed project requested one, then resets the stored project to its
    /// defaults and moves on. In the push sequence the next state is Connected.
    /// </summary>
    private void FinishPushingProject()
    {
      Log(MethodInfo.GetCurrentMethod().Name, "In FinishPushingProject", LogLevel.Debug);
      CheckForResetOnFilePush();
      _PushedProject.SetDefaultValues();
      CurrentState = GetNextTransitionState();
      DoWorkInCurrentState(null);
    }

    /// <summary>
    /// Reads bytesPerField bytes at offset as UTF-8 decimal text; for example, the four characters
    /// '0042' give 42. Text that is not a number is logged and yields 0, which ProcessRawQ treats
    /// as an unreadable length. The decoding runs outside the try, so callers must keep offset plus
    /// bytesPerField within the array.
    /// </summary>
    private int ExtractFrameLength(byte[] data, int offset, uint bytesPerField)
    {
      var bytesPerFieldValue = 0;
      var retStr = new string(Encoding.UTF8.GetChars(data, offset, (int)bytesPerField));
      try
      {
        bytesPerFieldValue = Convert.ToInt32(retStr, 10);
      }
      catch (Exception e)
      {
        Log(MethodInfo.GetCurrentMethod().Name, e.Message, LogLevel.Debug);
      }
      return bytesPerFieldValue;
    }

    /// <summary>
    /// Reads the whole project file and converts it with FileConverter. If the reported version is
    /// at least _MinimumSupportedVersion, it repacks the container's packet data into robj and
    /// installs the container's Kernel on both the handler and the converter. It returns false with
    /// a message on a short read, an older version, a missing converter or any exception.
    /// robj.SuccessStatus always ends up equal to the return value.
    /// </summary>
    private bool ExtractKernelFromFile(string file, ref CGetSystemFileCmd robj, out string errorMessage)
    {
      bool retVal;

      errorMessage = string.Empty;

      try
      {
        var fs = File.OpenRead(file);
        if (fs != null)
        {
          var fileData = new byte[fs.Length];
          var nRead = fs.Read(fileData, 0, (int)fs.Length);

          fs.Close();

          if (nRead > 0)
          {
            var converter = new FileConverter();
            // The converter's own result stays as the return value when the version and converter
            // checks pass.
            retVal = converter.ConvertFile(fileData, out object container, (ushort)10, out ushort fileVersion);

            if (fileVersion >= _MinimumSupportedVersion)
            {
              fileData = C1Packet.PacketToByteArray(((CFileContainer)container).GetPacketData());
              robj.SystemFileLength = (uint)fileData.Length;
              robj.SystemFile = fileData;
              robj.BinaryFilename = Path.GetFileName(file);
              // Kernel is replaced only for a supported version, so an older file leaves the
              // previous value in place.
              Kernel = ((CFileContainer)container).Kernel;
              if (_Translator != null)
              {
                _Translator.Kernel = Kernel;
              }
              else
              {
                retVal = false;
                errorMessage = "Translator is null";
              }
            }
            else
            {
              // We don't support the on disk file version, no point in trying to. It is
              // too inconsistent.
              retVal = false;
              errorMessage = _IncompatibleFileVersion;
            }
          }
          else
          {
            retVal = false;
            errorMessage = string.Format("{0}, could not read contents of file {1}. BytesRead = {2}. Total bytes = {3}", _FileConverterError, file, nRead, fs.Length);
          }
        }
        else
        {
          retVal = false;
          errorMessage = "File Converter Failed, could not open file " + file + ".";
        }
      }
      catch (Exception e)
      {
        retVal = false;
        errorMessage = string.Format("{0}, exception: {1}. {2}", _FileConverterError, e, file);
      }

      robj.SuccessStatus = retVal;

      return retVal;
    }

    /// <summary>
    /// Scans the still-outstanding (device, message) pairs. It returns false while any device still
    /// owes its final text (the restart text or the PLink success text), and true once none does.
    /// The caller then drops the intermediate entries that remain.
    /// </summary>
    private bool FirmwareUpdateFinished()
    {
      var retVal = true;

      var success = false;
      foreach (var firmwareResponse in _MultipleCommandResponses[EPayloadType.FirmwareUpload])
      {
        var stackResponse = firmwareResponse.Item2;
        if (stackResponse == _RestartFirmwareUpdate || stackResponse == _PLinkFirmwareUpdateSuccess)
        {
          success = true;
          break;
        }
      }

      if (success)
      {
        retVal = false;
      }

      return retVal;
    }

    /// <summary>
    /// Builds a subfolder of the connection temp dir named after the file name up to its first dot,
    /// creates it and returns its path. For example, 'live_all.tgz' gives '&lt;temp&gt;\live_all'.
    /// The name must contain a dot, because the index of the first dot is used as a length. A
    /// result outside the temp dir is logged and the temp dir itself is returned.
    /// </summary>
    private string GetDirectoryForFile(string binaryFilename)
    {
      var sDir = binaryFilename.Substring(0, binaryFilename.IndexOf('.'));
      sDir = _TempDirMgr.ConnectionDirName + "\\" + sDir;
      if (!IsPathInsideDirectory(_TempDirMgr.ConnectionDirName, sDir))
      {
        Log(MethodInfo.GetCurrentMethod().Name, "Directory for " + binaryFilename + " is outside of " + _TempDirMgr.ConnectionDirName, LogLevel.Error);
        return _TempDirMgr.ConnectionDirName;
      }
      Directory.CreateDirectory(sDir);
      return sDir;
    }

    /// <summary>
    /// Normalizes both paths and checks, ignoring case, that the target starts with the base
    /// followed by a separator. For example, with base C:\t the path C:\t\..\x resolves to C:\x and
    /// fails. The added separator stops C:\t2 from matching C:\t. An empty base means the current
    /// directory, and any path error returns false.
    /// </summary>
    private static bool IsPathInsideDirectory(string baseDir, string path)
    {
      try
      {
        var fullBase = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir);
        if (!fullBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
        {
          fullBase += Path.DirectorySeparatorChar;
        }
        var fullPath = Path.GetFullPath(path);
        return fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
      }
      catch (Exception)
      {
        return false;
      }
    }

    /// <summary>
    /// If a project has just been pushed (its data length is not zero), first renames the VTable
    /// entries from the pushed project so that the live values carry the new names. It then expects
    /// one reply per VTable device and asks every device for the live-values archive.
    /// </summary>
    private void GetLiveValuesFromStack()
    {
      if (_PushedProject.SDFValueArrayLength != 0)
      {
        UpdateVTableNames();
      }

      // The expected message is empty, matching the (name, empty) tuple that
      // HandleIncomingGetLiveValuesPacket builds in the GettingLiveValues state.
      SetMultipleResponseList(EPayloadType.LiveValuesCommand, string.Empty);

      var cmdLiveValues = new CGetLiveValues()
      {
        BinaryFilename = _LiveValuesDownloadName,
        Name = "*",
        UseFTP = !_UseNewFileTransfer
      };

      Log(MethodBase.GetCurrentMethod().Name, "Sending live values request to " + cmdLiveValues.Name, LogLevel.Debug);

      ReportProgress(EProgressEvents.GetLiveValues);
      TranslateAndSendCommand(ECommDataType.Command, MethodInfo.GetCurrentMethod().Name,
          EPayloadType.EUnknown, cmdLiveValues);
    }

    /// <summary>
    /// One TransferFile reply is expected per VTable device before the network step can finish.
    /// </summary>
    private void GetNetworkInfoFromStack()
    {
      SetMultipleResponseList(EPayloadType.TransferFile, string.Empty);
      CreateAndSendGetNetworkInfo();
    }

    /// <summary>
    /// Under the transition lock, returns the entry at the index and then advances the index. Once
    /// the list is empty or used up it returns Unknown; for example, a four-entry list gives
    /// Unknown on the fifth call.
    /// </summary>
    private EOnlineStateMachine GetNextTransitionState()
    {
      var nextTransition = EOnlineStateMachine.Unknown;
      lock (_TransitionLock)
      {
        if (_StateTransitionList.Count != 0 && _StateTransitionListIndex < _StateTransitionList.Count)
        {
          nextTransition = _StateTransitionList[_StateTransitionListIndex++];
        }
      }
      return nextTransition;
    }

    /// <summary>
    /// Expected PLink replies are registered under LiveValuesCommand with the PLink file name as
    /// the message, matching the tuple built on arrival.
    /// </summary>
    private void GetPLinkTablesFromStack()
    {
      SetMultipleResponseList(EPayloadType.LiveValuesCommand, _PlinkFileName);
      CreateAndSendGetPlinkFile();
    }

    /// <summary>
    /// First half of a project read: asks the first VTable device for the software directory
    /// listing. Without a VTable nothing is sent, and the heartbeat's live-values timeout applies
    /// to the waiting state.
    /// </summary>
    private void GetProjectFileFromStack()
    {
      if (VTable == null)
      {
        return;
      }
      var cmd = new CGetSystemFileCmd()
      {
        BinaryFilename = _SoftwareDirectoryName,
        Name = VTable.VTableDevice[0].Name,
        UseFTP = !_UseNewFileTransfer
      };
      Log(MethodInfo.GetCurrentMethod().Name, "Sending sw dir request to " + cmd.Name, LogLevel.Debug);

      var status = TranslateAndSendCommand(ECommDataType.ConnectionData, MethodInfo.GetCurrentMethod().Name,
                EPayloadType.EUnknown, cmd);

      // Pending and Success both count as sent; any other status has already been reported up by
      // TranslateAndSendCommand.
      if (status == ECommStatusValue.Success || status == ECommStatusValue.Pending)
      {
        ReportProgress(EProgressEvents.GetProjectFile);
      }
    }

    /// <summary>
    /// Returns the first entry of the listing separated by commas or newlines; for example,
    /// 'a.pccp2x,b.txt' gives 'a.pccp2x'. An empty file, or a path that cannot be opened (including
    /// the empty path left by a failed download), yields an empty string.
    /// </summary>
    private string GetProjectNameFromFile(string file)
    {
      var projectName = string.Empty;

      try
      {
        var fileStream = File.OpenText(file);
        if (fileStream != null)
        {
          var files = fileStream.ReadToEnd();
          fileStream.Close();

          // Empty entries are dropped, so a leading newline or comma does not produce an empty
          // project name.
          var projFiles = files.Split(new char[] { ',', '\n' }, StringSplitOptions.RemoveEmptyEntries);
          if (projFiles.Length != 0)
          {
            projectName = projFiles[0];
          }
          else
          {
            Log(MethodInfo.GetCurrentMethod().Name, "file " + file + " did not contain a project file", LogLevel.Debug);
          }
        }
      }
      catch (Exception exc)
      {
        Log(MethodInfo.GetCurrentMethod().Name, string.Format("Could not open {0}. Exception thrown: {1}", file, exc), LogLevel.Error);
      }

      return projectName;
    }

    /// <summary>
    /// Asks the discovered device, by name, for its box table; this is the first request after a
    /// successful connect reply. No reply list is built, so the first successful reply advances the
    /// sequence. _DiscoveryData is never null here, because SetTranslator fills in a default.
    /// </summary>
    private void GetVBoxTableFromStack()
    {
      //Request 1/2 box data table
      var cmdGetBoxDataTable = new CTransferFile()
      {
        FileType = (byte)EPAT2RoomR.EUploadDownloadFileTypes.DataConfig,
        Name = _DiscoveryData.DeviceName,
        BinaryFilename = _VBoxFileName,
        ToDevice = false,
        UseFTP = !_UseNewFileTransfer
      };
      Log(MethodBase.GetCurrentMethod().Name, "Sending VBox request to " + cmdGetBoxDataTable.Name, LogLevel.Debug);

      TranslateAndSendCommand(ECommDataType.ConnectionData, MethodBase.GetCurrentMethod().Name,
          EPayloadType.TransferFile, cmdGetBoxDataTable);
    }

    /// <summary>
    /// Returns the integer before the first dot. For example, '8.2.1' gives 8, and '.5' gives 5
    /// because empty parts are dropped. Non-numeric text is logged and yields 0, which sends
    /// SetTranslator to its default converter.
    /// </summary>
    private int GetVersion(string version)
    {
      var retVal = 0;
      var pcs = version.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);

      if (pcs.Length != 0)
      {
        try
        {
          retVal = Convert.ToInt32(pcs[0]);
        }
        catch (Exception e)
        {
          Log(MethodInfo.GetCurrentMethod().Name, string.Format("Getting version from \"{0}\" threw exception: {1}", version, e), LogLevel.Error);
        }
      }

      return retVal;
    }

    /// <summary>
    /// Routes each translated reply. Plain value and status replies go up only while Connected, so
    /// those that arrive during a sequence are dropped. Multi-step payloads go to their own
    /// handlers, which check the state themselves. Every reply, including an ignored one, updates
    /// _LastCommandTime, and all heartbeat timeouts are measured from it.
    /// </summary>
    private void HandleIncomingCommand(IRCommand irobj)
    {
      switch (irobj.PayloadType)
      {
        case EPayloadType.DataConfigCommand:
          if (CurrentState == EOnlineStateMachine.Connected)
          {
            SendDataUpStack(ECommStatusValue.Success, ECommDataType.DataConfig, irobj);
          }
          break;
        case EPayloadType.CommunicationTest:
        case EPayloadType.GetValue:
        case EPayloadType.HeartBeat:
        case EPayloadType.SetValue:
        case EPayloadType.Tone:
        case EPayloadType.Update:
        case EPayloadType.USBAudioEnable:
        case EPayloadType.VoIPStatus:
        case EPayloadType.PreKnockStatus:
        case EPayloadType.HasNewCIDevices:
        case EPayloadType.HasAnyCipherDevices:
        case EPayloadType.CIPancakeInfo:
        case EPayloadType.CIPancakeCalData:
        case EPayloadType.CIAllBfm:
        case EPayloadType.CT2GpioToAux:
        case EPayloadType.VUMeter:
        case EPayloadType.CT2GpioFromAux:
        case EPayloadType.Dialog360Reset:
        case EPayloadType.Dialog360Cal:
        case EPayloadType.AuxSensitivity:
        case EPayloadType.DSPReset:
        case EPayloadType.CT2GpioToStreet:
        case EPayloadType.CT2GpioFromStreet:
        case EPayloadType.DSPResetStatus:
        case EPayloadType.SetValueArray:
        case EPayloadType.GetValueArray:
        case EPayloadType.MuteStatus:
        case EPayloadType.SignalGenerator:
        case EPayloadType.GateStatus:
        case EPayloadType.DeviceInfo:
        case EPayloadType.MeterValues:
        case EPayloadType.GainStatus:
          if (CurrentState == EOnlineStateMachine.Connected)
          {
            SendDataUpStack(irobj.SuccessStatus ? ECommStatusValue.Success : ECommStatusValue.ErrorInvalidResponseData, ECommDataType.Command, irobj);
          }
          break;
        case EPayloadType.ConnectCommand:
          HandleIncomingConnectPacket(irobj);
          break;
        case EPayloadType.DeleteFiles:
          HandleIncomingDeleteFilesPacket(irobj);
          break;
        case EPayloadType.FirmwareUpload:
          HandleIncomingFirmwareUpload(irobj);
          break;
        case EPayloadType.LiveValuesCommand:
          HandleIncomingGetLiveValuesPacket(irobj);
          break;
        case EPayloadType.LogCommand:
          HandleIncomingGetLogPacket(irobj);
          break;
        case EPayloadType.SystemFileCommand:
          HandleIncomingGetSystemFilePacket(irobj);
          break;
        case EPayloadType.Identify:
          HandleIncomingIdentify(irobj);
          break;
        case EPayloadType.RunCommand:
          HandleIncomingRunCommand(irobj);
          break;
        case EPayloadType.SetSystemFileCommand:
          HandleIncomingSetSystemFile(irobj);
          break;
        case EPayloadType.StackChanged:
          HandleIncomingStackChanged(irobj);
          break;
        case EPayloadType.SystemDefault:
        case EPayloadType.SystemDefaultKV:
          HandleIncomingSystemDefault(irobj);
          break;
        case EPayloadType.SystemReset:
          HandleIncomingSystemReset(irobj);
          break;
        case EPayloadType.TransferFile:
          HandleIncomingTransferFilePacket(irobj);
          break;
        case EPayloadType.FirmwareStatus:
          HandleIncomingFirmwareStatus(irobj);
          break;
        case EPayloadType.CommunicationTestCmd:
          HandleIncomingCommunicaitonTestCmd(irobj);
          break;
        case EPayloadType.EmigMinimumVersion:
          break;
        case EPayloadType.EUnknown:
          break;
        case EPayloadType.StreamSubscription:
          break;
        case EPayloadType.SubscriptionSet:
          break;
        case EPayloadType.GroupTypes:
          break;
        default:
          {
            Log(MethodInfo.GetCurrentMethod().Name,
                string.Format("Unknown command type {0}", irobj.PayloadType), LogLevel.Error);
            break;
          }
      }

      _LastCommandTime = DateTime.Now;
    }

    /// <summary>
    /// Unlike the CommunicationTest group above, this reply goes up in any state.
    /// </summary>
    private void HandleIncomingCommunicaitonTestCmd(IRCommand irobj)
    {
      var commResult = irobj.SuccessStatus ? ECommStatusValue.Success : ECommStatusValue.ErrorInvalidResponseData;
      SendDataUpStack(commResult, ECommDataType.Command, irobj);
    }

    /// <summary>
    /// Handles the connect reply while Connecting. On success it creates the temp dir, advances to
    /// GettingVBoxTable and requests the table, then reports success up. On a translator mismatch
    /// it stores the device's revision in the saved discovery data and reconnects, so SetTranslator
    /// can pick the matching converter. In any other case it disconnects and reports failure. A
    /// connect packet in another state is only logged.
    /// </summary>
    private void HandleIncomingConnectPacket(IRCommand irobj)
    {
      var retVal = ECommStatusValue.ConnectionFailure;

      if (CurrentState == EOnlineStateMachine.Connecting)
      {
        if (irobj.SuccessStatus)
        {
          retVal = ECommStatusValue.Success;

          // The temp dir receives the files downloaded during the rest of the connect chain;
          // ProcessConnectedState deletes it when the chain reaches Connected.
          _TempDirMgr.CreateConnectionTempDir();
          CurrentState = GetNextTransitionState();
          // The VBox request goes out before the success notice, so the caller sees success while
          // the rest of the connect chain is still running.
          DoWorkInCurrentState(null);
          SendDataUpStack(retVal, ECommDataType.ConnectionData, irobj);
        }
        else if (irobj is CConnect connectFail && connectFail.TranslatorMismatch && connectionBlobTemp != null)
        {
          // Offline is required for CanConnect to let the reconnect through.
          CurrentState = EOnlineStateMachine.Offline;
          // The device's revision replaces the discovery version, so the reconnect selects its
          // converter by that number.
          connectionBlobTemp.DiscoveryData.Version = connectFail.DeviceRevision.ToString();
          ConnectToDevice_S(
                                connectionBlobTemp.ConnectionString,
                                connectionBlobTemp.Data,
                                connectionBlobTemp.UserName,
                                connectionBlobTemp.Password,
                                connectionBlobTemp.DiscoveryData);
        }
        else
        {
          Log(MethodInfo.GetCurrentMethod().Name, "Connect failed. MSG from box = " + ((CConnect)irobj).Message + ".", LogLevel.Information);
          DisconnectFromDevice(_ConnectionString);
          ReportProgress(EProgressEvents.ConnectionFailed);
          SendDataUpStack(retVal, ECommDataType.ConnectionData, irobj);
        }
      }
      else
      {
        Log(MethodInfo.GetCurrentMethod().Name, string.Format("Received a connect packet when not waiting for one. State = {0}", CurrentState), LogLevel.Warning);
        var cCoonect = (CConnect)irobj;
        Log(MethodInfo.GetCurrentMethod().Name, string.Format("message = {0}, status = {1}, ", cCoonect.Message, cCoonect.SuccessStatus), LogLevel.Warning);
      }
    }

    /// <summary>
    /// Counts down delete replies while in a delete state. Each reply removes the (FileName, empty)
    /// pair it names, and when none remain the reply list is removed. The state is checked again
    /// under the state lock before the sequence moves to its next step.
    /// </summary>
    private void HandleIncomingDeleteFilesPacket(IRCommand irobj)
    {
      if (CurrentState == EOnlineStateMachine.DeleteConfigFiles || CurrentState == EOnlineStateMachine.DeleteSoftwareFiles || CurrentState == EOnlineStateMachine.DeleteTftpFiles)
      {
        var cDeleteFiles = (CDeleteFiles)irobj;

        if (_MultipleCommandResponses.ContainsKey(EPayloadType.DeleteFiles))
        {
          var dName = new Tuple<string, string>(cDeleteFiles.FileName, string.Empty);
          if (_MultipleCommandResponses[EPayloadType.DeleteFiles].Contains(dName))
          {
            _MultipleCommandResponses[EPayloadType.DeleteFiles].Remove(dName);
          }

          var count = _MultipleCommandResponses[EPayloadType.DeleteFiles].Count;

          Log(MethodInfo.GetCurrentMethod().Name,
              string.Format("Received delete response from {0}. Count is now {1}", cDeleteFiles.FileName, count), LogLevel.Debug);
          if (count == 0)
          {
            if (CurrentState == EOnlineStateMachine.GettingPLinkDevicesTables)
            {
              var vTableCmd = new CVTableCmd() { VTable = VTable };
              uint cfgNum = 0;
              var liveValues = new List<IRCommand>();
              _Translator.ConvertLiveValues(_TempDirMgr.ConnectionDirName, ref liveValues, ref cfgNum, ref vTableCmd);
              SetVTable(vTableCmd.VTable);
            }

            _MultipleCommandResponses.Remove(EPayloadType.DeleteFiles);
            lock (_CurrenStateLock)
            {
              if (CurrentState == EOnlineStateMachine.DeleteConfigFiles || CurrentState == EOnlineStateMachine.DeleteSoftwareFiles || CurrentState == EOnlineStateMachine.DeleteTftpFiles)
              {
                CurrentState = GetNextTransitionState();
                DoWorkInCurrentState(null);
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Tracks firmware progress texts per device. Any error text or failed status aborts the
    /// update, reports it up and returns to Connected. Otherwise the matching (device, message)
    /// pair is removed and progress is reported. Once no device owes its final text the list is
    /// cleared. When the list is empty, Upgrade is set from the last text and the sequence
    /// advances.
    /// </summary>
    private void HandleIncomingFirmwareUpload(IRCommand irobj)
    {
      var robj = (CFirmwareUpdate)irobj;

      if (_MultipleCommandResponses.ContainsKey(EPayloadType.FirmwareUpload))
      {
        var dName = new Tuple<string, string>(robj.Name, robj.Message);

        // Marked as success before the failure test below, so a stack with no matching PLink
        // devices does not abort.
        if (robj.Message.Contains(_PLinkeUPDATE_NOPLINK_DEVICES))
        {
          robj.SuccessStatus = true;
        }

        if (robj.Message.Contains(_FirmwareUpdateError1)
            || robj.Message.Contains(_FirmwareUpdateError2)
            || robj.Message.Contains(_FirmwareUpdateError3)
            || !robj.SuccessStatus)
        {
          Log(MethodInfo.GetCurrentMethod().Name, "Firmware update failed with message: " + robj.Message, LogLevel.Error);
          ReportProgress(EProgressEvents.FirmwareFinished);
          robj.SuccessStatus = false;
          // Removing the list means later replies for this update fail the ContainsKey check and
          // are ignored.
          _MultipleCommandResponses.Remove(EPayloadType.FirmwareUpload);
          SendDataUpStack(ECommStatusValue.ErrorSendingToDevice, ECommDataType.FirmwareUpload, robj);

          CurrentState = EOnlineStateMachine.Connected;
          return;
        }

        if (_MultipleCommandResponses[EPayloadType.FirmwareUpload].Contains(dName))
        {
          _MultipleCommandResponses[EPayloadType.FirmwareUpload].Remove(dName);
        }

        DetermineAndReportFirmwareProgress();

        if (FirmwareUpdateFinished())
        {
          // Intermediate texts still owed are dropped once no device owes its final text, so a
          // missing intermediate message does not hold up completion.
          _MultipleCommandResponses[EPayloadType.FirmwareUpload].Clear();
        }

        var count = _MultipleCommandResponses[EPayloadType.FirmwareUpload].Count;

        Log(MethodInfo.GetCurrentMethod().Name,
            string.Format("Received firmware update response from {0} with message {1}. Count is now {2}", robj.Name, robj.Message, count), LogLevel.Debug);
        if (count == 0)
        {
          // The last reply's text decides Upgrade. A restart request leads the ResetStack step to
          // send a SystemReset; anything else leads it to send a SystemDefault.
          if (robj.Message.Contains(_RestartFirmwareUpdate))
          {
            _FirmwareUpdateCommand.Upgrade = true;
          }
          else
          {
            _FirmwareUpdateCommand.Upgrade = false;
          }
          Log(MethodInfo.GetCurrentMethod().Name, "Firmware update finished, moving on.", LogLevel.Debug);
          _MultipleCommandResponses.Clear();
          CurrentState = GetNextTransitionState();
          DoWorkInCurrentState(null);
        }
      }
    }

    /// <summary>
    /// Counts the outstanding pairs across all lists and maps the share already answered onto 50 to
    /// 100, leaving 0 to 50 for the file upload. For example, with 6 expected and 2 left,
    /// (6-2)/6*50 is 33, reported as 83.
    /// </summary>
    private void DetermineAndReportFirmwareProgress()
    {
      var allCount = 0;

      // All with a predicate that always returns true is used only to visit and count every
      // element.
      _MultipleCommandResponses.Values.All(x =>
      {
        return x.All(y =>
        {
          allCount++;
          return true;
        });
      });

      var progressRange = 50;
      var progressDone = (int)((((double)(totalExpectedResponses - allCount)) / totalExpectedResponses) * progressRange);
      ReportProgress(new ProgressArgs(EProgressEvents.FirmwareProgress, progressRange + progressDone));
    }

    /// <summary>
    /// The status is only logged; the state does not change.
    /// </summary>
    private void HandleIncomingFirmwareStatus(IRCommand irobj)
    {
      Log(MethodInfo.GetCurrentMethod().Name, string.Format("received firmware status, {0}", irobj.SuccessStatus), LogLevel.Information);
    }

    /// <summary>
    /// Handles live-values replies in two roles. In the PLink-table states each reply downloads
    /// that device's PLink table into the temp dir. Once both the PLink list and the network list
    /// are empty, the PLink-only state rebuilds the VTable and advances. In GettingLiveValues each
    /// reply downloads the device's archive into its own subfolder; the last reply unpacks them
    /// all, rebuilds the VTable and live values, sends them up and advances.
    /// </summary>
    private void HandleIncomingGetLiveValuesPacket(IRCommand irobj)
    {
      Log(MethodInfo.GetCurrentMethod().Name, "In HandleIncomingGetLiveValuesPacket", LogLevel.Debug);
      var robj = (CGetLiveValues)irobj;

      switch (CurrentState)
      {
        case EOnlineStateMachine.GettingPLinkDevicesTables:
        case EOnlineStateMachine.GettingNetworkInfoAndPlinkDeviceTables:
          if (_MultipleCommandResponses.ContainsKey(EPayloadType.LiveValuesCommand))
          {
            var dName = new Tuple<string, string>(robj.Name, _PlinkFileName);
            if (_MultipleCommandResponses[EPayloadType.LiveValuesCommand].Contains(dName))
            {
              // The temp dir is deleted when a connect reaches Connected, so a later stack-changed
              // refresh creates it here.
              if (string.IsNullOrEmpty(_TempDirMgr.ConnectionDirName))
              {
                _TempDirMgr.CreateConnectionTempDir();
              }
              if (TranferFileFromDevice(_TempDirMgr.ConnectionDirName, robj) == string.Empty)
              {
                robj.SuccessStatus = false;
                Log(MethodInfo.GetCurrentMethod().Name, "Could not download " + robj.Name, LogLevel.Error);
              }
              // Removed even when the download failed, so one failing device does not hold up the
              // step.
              _MultipleCommandResponses[EPayloadType.LiveValuesCommand].Remove(dName);
            }

            var count = _MultipleCommandResponses[EPayloadType.LiveValuesCommand].Count;
            var count2 = 0;
            if (_MultipleCommandResponses.ContainsKey(EPayloadType.TransferFile))
            {
              count2 = _MultipleCommandResponses[EPayloadType.TransferFile].Count;
            }
            Log(MethodInfo.GetCurrentMethod().Name,
              string.Format("Received {0} from {1}. Count is now {2}", _PlinkFileName, robj.Name, count), LogLevel.Debug);
            // The network-info list is also checked, so in the combined state both kinds of
            // download finish before the state moves on.
            if (count == 0 && count2 == 0)
            {
              if (CurrentState == EOnlineStateMachine.GettingPLinkDevicesTables)
              {
                var vTableCmd = new CVTableCmd() { VTable = VTable };
                uint cfgNum = 0;
                var liveValues = new List<IRCommand>();
                if (_TempDirMgr.ConnectionDirName == string.Empty)
                {
                  _TempDirMgr.CreateConnectionTempDir();
                }

                _Translator.ConvertLiveValues(_TempDirMgr.ConnectionDirName, ref liveValues, ref cfgNum, ref vTableCmd);
                SetVTable(vTableCmd.VTable);
              }

              _MultipleCommandResponses.Remove(EPayloadType.LiveValuesCommand);
              lock (_CurrenStateLock)
              {
                if (CurrentState == EOnlineStateMachine.GettingPLinkDevicesTables || CurrentState == EOnlineStateMachine.GettingNetworkInfoAndPlinkDeviceTables)
                {
                  CurrentState = GetNextTransitionState();
                  DoWorkInCurrentState(null);
                }
              }
            }
          }
          break;
        case EOnlineStateMachine.GettingLiveValues:
          if (_MultipleCommandResponses.ContainsKey(EPayloadType.LiveValuesCommand))
          {
            var dData = new Tuple<string, string>(robj.Name, string.Empty);
            if (_MultipleCommandResponses[EPayloadType.LiveValuesCommand].Contains(dData))
            {
              // Each device's archive gets its own subfolder, which UnzipLiveValues walks later.
              var sDir = GetDirectoryForFile(robj.BinaryFilename);
              if (TranferFileFromDevice(sDir, robj) == string.Empty)
              {
                Log(MethodInfo.GetCurrentMethod().Name, "Could not download " + robj.Name, LogLevel.Error);
              }
              _MultipleCommandResponses[EPayloadType.LiveValuesCommand].Remove(dData);
            }

            var count = _MultipleCommandResponses[EPayloadType.LiveValuesCommand].Count;

            Log(MethodInfo.GetCurrentMethod().Name,
                string.Format("Received {0} from {1}. Count is now {2}", _LiveValuesDownloadName, robj.Name, count), LogLevel.Debug);
            if (count == 0)
            {
              // Unpacks every archive and prefixes its text files with the tag from the folder
              // name before the converter reads the temp dir.
              UnzipLiveValues();
              var vTableCmd = new CVTableCmd() { VTable = VTable };
              uint cfgNum = 0;
              var liveValues = new List<IRCommand>();
              _Translator.ConvertLiveValues(_TempDirMgr.ConnectionDirName, ref liveValues, ref cfgNum, ref vTableCmd);
              SetVTable(vTableCmd.VTable);

              //We need to trigger the upstream that we have new live data, otherwise the subscriptions will wait for the next update request (~15 seconds)
              LiveDataReceive?.Invoke(_ConnectionString, _DeviceType, ECommStatusValue.Success, ECommDataType.ConnectionData, liveValues, ELiveValuesType.FromBox);

              // Live values are complete; dropping the list stops late replies from counting
              // again.
              _MultipleCommandResponses.Remove(EPayloadType.LiveValuesCommand);
              ReportProgress(EProgressEvents.GetLiveValuesSuccessful);
              Log(MethodInfo.GetCurrentMethod().Name, "In HandleIncomingGetLiveValuesPacket setting the next state", LogLevel.Debug);
              CurrentState = GetNextTransitionState();
              DoWorkInCurrentState(null);
            }
          }
          break;
        case EOnlineStateMachine.Connected:
          Log(MethodInfo.GetCurrentMethod().Name, string.Format("got live values command when in state: {0}", CurrentState), LogLevel.Debug);
          break;
        default:
          Log(MethodInfo.GetCurrentMethod().Name,
              string.Format("Got live values in invalid state: {0}", CurrentState), LogLevel.Warning);
          break;
      }
    }

    /// <summary>
    /// While GettingLogFiles, each successful reply that names the log archive is downloaded and
    /// unpacked, and its files are sent up one by one. When every device has answered, the sequence
    /// moves to GettingLogFilesFinished, which deletes the temp dir. A failed or unrelated reply is
    /// sent up with its status and does not count down.
    /// </summary>
    private void HandleIncomingGetLogPacket(IRCommand irobj)
    {
      if (CurrentState == EOnlineStateMachine.GettingLogFiles)
      {
        var cLogs = (CGetLog)irobj;

        var dataStatus = (cLogs.SuccessStatus ? ECommStatusValue.Success : ECommStatusValue.ErrorInvalidResponseData);

        if (cLogs.SuccessStatus && cLogs.BinaryFilename.Contains(_LogFileName))
        {
          var dData = new Tuple<string, string>(cLogs.Name, string.Empty);

          // The index lookup relies on SendGetLogCommand having created the LogCommand list before
          // the request went out.
          if (_MultipleCommandResponses[EPayloadType.LogCommand].Contains(dData))
          {
            if (TranferFileFromDevice(_TempDirMgr.ConnectionDirName, cLogs) == string.Empty)
            {
              Log(MethodInfo.GetCurrentMethod().Name, "Could not download " + cLogs.BinaryFilename, LogLevel.Error);
            }
            _MultipleCommandResponses[EPayloadType.LogCommand].Remove(dData);
            // Files go up as soon as each device's archive arrives, without waiting for the other
            // devices.
            UnzipAndSendLogs(cLogs);
            ReportProgress(EProgressEvents.DownloadLogFilesStart);
          }
          var count = _MultipleCommandResponses[EPayloadType.LogCommand].Count;

          Log(MethodInfo.GetCurrentMethod().Name,
              string.Format("Received {0} from {1}. Count is now {2}", _LogFileName, cLogs.Name, count), LogLevel.Debug);
          if (count == 0)
          {
            // The last reply advances to GettingLogFilesFinished and runs it at once.
            _MultipleCommandResponses.Remove(EPayloadType.LogCommand);
            lock (_CurrenStateLock)
            {
              ReportProgress(EProgressEvents.DownloadLogFilesFinished);
              CurrentState = GetNextTransitionState();
              DoWorkInCurrentState(null);
            }
          }
        }
        else
        {
          SendDataUpStack(dataStatus, ECommDataType.Command, cLogs);
        }
      }
    }

    /// <summary>
    /// Two-stage project read while GettingProjectFile. First the software directory listing is
    /// downloaded, and its first entry is reported through StackProjectFileNameUpdate; a .PCCP2X or
    /// .PCHDLX name, in any case, is then requested from the first VTable device. Any other name,
    /// or none, ends the read through NotifyNoOrWrongProjectFile. The second reply carries the
    /// project itself, which is downloaded before the sequence advances.
    /// </summary>
    private void HandleIncomingGetSystemFilePacket(IRCommand irobj)
    {
      var robj = (CGetSystemFileCmd)irobj;

      if (CurrentState == EOnlineStateMachine.GettingProjectFile)
      {
        if (robj.BinaryFilename.Contains(_SoftwareDirectoryName))
        {
          // An empty path makes GetProjectNameFromFile return an empty name, which ends the read
          // as NoFileInProject.
          var swFile = TranferFileFromDevice(_TempDirMgr.ConnectionDirName, robj);
          if (swFile == string.Empty)
          {
            Log(MethodInfo.GetCurrentMethod().Name, "Could not download " + robj.BinaryFilename, LogLevel.Error);
          }

          var projFile = GetProjectNameFromFile(swFile);
          StackProjectFileNameUpdate?.Invoke(projFile);

          if (projFile != string.Empty)
          {
            // The longer extensions are tested first, ignoring case; '.PCCP2' is then tested
            // case-sensitively. For example, 'x.PCCP2' gives CsvFileNotSupported, while 'x.pccp2'
            // or 'x.zip' gives UnsupportedFileInProject.
            if (projFile.Contains(".PCCP2X", StringComparison.OrdinalIgnoreCase)
                || projFile.Contains(".PCHDLX", StringComparison.OrdinalIgnoreCase))
            {
              robj = new CGetSystemFileCmd()
              {
                BinaryFilename = projFile,
                Name = VTable.VTableDevice[0].Name,
                UseFTP = !_UseNewFileTransfer
              };
              Log(MethodBase.GetCurrentMethod().Name, "Sending project file request to " + robj.Name, LogLevel.Debug);

              TranslateAndSendCommand(ECommDataType.ConnectionData, MethodBase.GetCurrentMethod().Name,
                    EPayloadType.EUnknown, robj);
            }
            else
            {
              if (projFile.Contains(".PCCP2"))
              {
                NotifyNoOrWrongProjectFile(robj,
                    EProgressEvents.CsvFileNotSupported);
                return;
              }
              else
              {
                NotifyNoOrWrongProjectFile(robj,
                    EProgressEvents.UnsupportedFileInProject);
                return;
              }
            }
          }
          else
          {
            NotifyNoOrWrongProjectFile(robj, EProgressEvents.NoFileInProject);
            return;
          }

          // Progress for the second request. The state stays GettingProjectFile until the project
          // file itself arrives.
          ReportProgress(EProgressEvents.GetProjectFileProcess);
        }
        else
        {
          _ProjectFilePath = TranferFileFromDevice(_TempDirMgr.ConnectionDirName, robj);

          if (_ProjectFilePath == string.Empty)
          {
            Log(MethodInfo.GetCurrentMethod().Name, "Could not download " + robj.BinaryFilename, LogLevel.Error);
          }

          ReportProgress(EProgressEvents.GetProjectFileProcess);
          // An empty path still advances. ProcessProjectFile then fails to parse it and, within
          // its retry limit, downloads again.
          CurrentState = GetNextTransitionState();
          DoWorkInCurrentState(null);
        }
      }
      else
      {
        Log(MethodInfo.GetCurrentMethod().Name, string.Format("Got system file in invalid state: {0}", CurrentState), LogLevel.Warning);
      }
    }

    /// <summary>
    /// Abandons the read but keeps the connection. The remaining steps are replaced by
    /// GetLocateStatus and then Connected, and the progress event gives the reason. The request
    /// goes up marked as failed, followed by a successful connect notice, and the locate step runs
    /// at once. The step list is changed here without the transition lock.
    /// </summary>
    private void NotifyNoOrWrongProjectFile(CGetSystemFileCmd robj, EProgressEvents evt)
    {
      _StateTransitionList.Clear();
      _StateTransitionListIndex = 0;
      _StateTransitionList.Add(EOnlineStateMachine.GetLocateStatus);
      _StateTransitionList.Add(EOnlineStateMachine.Connected);
      _MultipleCommandResponses.Clear();
      ReportProgress(evt);
      var cConnect = new CConnect() { SuccessStatus = true, Connection = new CConnection() { SuccessStatus = true } };
      robj.SuccessStatus = false;
      SendDataUpStack(ECommStatusValue.Success, ECommDataType.Command, robj);
      SendDataUpStack(ECommStatusValue.Success, ECommDataType.ConnectionData, cConnect);
      CurrentState = GetNextTransitionState();
      DoWorkInCurrentState(null);
    }

    private void HandleIncomingIdentify(IRCommand irobj)
    {
      var retVal = irobj.SuccessStatus ? ECommStatusValue.Success : ECommStatusValue.ErrorInvalidResponseData;
      SendDataUpStack(retVal, ECommDataType.Command, irobj);
    }

    /// <summary>
    /// While Connected, run-command replies go up. During RunMasterInit only a master-init reply
    /// with the master-init name advances the push. It reports success progress either way and also
    /// sends an error up if the device reported failure. Other states only log the reply.
    /// </summary>
    private void HandleIncomingRunCommand(IRCommand irobj)
    {
      var robj = (CRunCommand)irobj;

      switch (CurrentState)
      {
        case EOnlineStateMachine.Connected:
          {
            SendDataUpStack(ECommStatusValue.Success, ECommDataType.Command, robj);
          }
          break;
        case EOnlineStateMachine.RunMasterInit:
          {
            if (robj.CommandType == (byte)CRunCommand.ECommandTypes.kMasterInit && robj.CommandName == _MasterInit)
            {
              // Advances before reporting, so a failure notice does not stop the push from
              // continuing to SendPushedProjectUp.
              CurrentState = GetNextTransitionState();
              ReportProgress(EProgressEvents.ProgressSuccessful);
              if (!robj.SuccessStatus)
              {
                SendDataUpStack(ECommStatusValue.ErrorSendingToDevice, ECommDataType.Command, irobj);
              }
              DoWorkInCurrentState(null);
            }
          }
          break;
        default:
          {
            Log(MethodInfo.GetCurrentMethod().Name,
                string.Format("Received Incoming Run Command in unhandled current state {0}.",
                              CurrentState), LogLevel.Error);

            break;
          }
      }
    }

    /// <summary>
    /// Counts down project-upload replies against the TransferFile list that
    /// SendProjectDownloadCommand built. A failed reply reports ConnectionFailure and progress
    /// failure without advancing; the heartbeat's default timeout then ends the sequence.
    /// </summary>
    private void HandleIncomingSetSystemFile(IRCommand irobj)
    {
      var robj = (CSetSystemFileCmd)irobj;
      if (!robj.SuccessStatus)
      {
        Log(MethodInfo.GetCurrentMethod().Name, "Sending the project file for " + robj.BinaryFilename + " failed", LogLevel.Error);
        SendDataUpStack(ECommStatusValue.ConnectionFailure, ECommDataType.ConnectionData, robj);
        ReportProgress(EProgressEvents.ProgressFailure);
      }
      else if (_MultipleCommandResponses.ContainsKey(EPayloadType.TransferFile))
      {
        var dData = new Tuple<string, string>(robj.Name, string.Empty);
        if (_MultipleCommandResponses[EPayloadType.TransferFile].Contains(dData))
        {
          _MultipleCommandResponses[EPayloadType.TransferFile].Remove(dData);
        }

        var count = _MultipleCommandResponses[EPayloadType.TransferFile].Count;

        Log(MethodInfo.GetCurrentMethod().Name,
            string.Format("Received project download response from {0}. Count is now {1}", robj.Name, count), LogLevel.Debug);
        if (count == 0)
        {
          _MultipleCommandResponses.Remove(EPayloadType.TransferFile);
          CurrentState = GetNextTransitionState();
          DoWorkInCurrentState(null);
        }
      }
    }

    /// <summary>
    /// When the device reports a change while Connected or during a refresh, starts a refresh. A
    /// PLink added or updated event rereads the PLink tables; any other event rereads the VBox
    /// table and then the PLink tables. Both sequences end with TellStackChanged and Done. The
    /// event is ignored in other states.
    /// </summary>
    private void HandleIncomingStackChanged(IRCommand irobj)
    {
      if (CurrentState == EOnlineStateMachine.Connected
          || CurrentState == EOnlineStateMachine.GettingPLinkDevicesTables
          || CurrentState == EOnlineStateMachine.GettingVBoxTable)
      {
        var eventType = ((CStackChanged)irobj).StackChangedEvent;
        // Basically we need to add a plink device to the VTable, or update its information
        if (eventType == (byte)CStackChanged.EEvent.keDevppAdded
            || eventType == (byte)CStackChanged.EEvent.keDevppUpdated)
        {
          SetTransitionStates(EOnlineStateMachine.GettingPLinkDevicesTables);
          // The sleep blocks the command thread, so replies already queued wait behind it.
          Thread.Sleep(2000); // Wait for the device to complete the plink device table update.
        }
        else
        {
          SetTransitionStates(EOnlineStateMachine.GettingVBoxTable);
        }
        CurrentState = GetNextTransitionState();
        DoWorkInCurrentState(null);
      }
    }

    /// <summary>
    /// The device is resetting to defaults. This raises the disconnect event, tears down the
    /// connection, sends a stop progress event and passes the reply up as SuccessButDeviceChanged.
    /// </summary>
    private void HandleIncomingSystemDefault(IRCommand irobj)
    {
      var robj = (CSystemDefault)irobj;
      DeviceDisconnected_S?.Invoke(robj.Message);
      DisconnectFromDevice(_ConnectionString);
      SendStopProgressBasedOnCurrentState();
      SendDataUpStack(ECommStatusValue.SuccessButDeviceChanged, ECommDataType.ResetCommand, robj);
    }

    /// <summary>
    /// Same teardown as for a system default, for a system reset reply.
    /// </summary>
    private void HandleIncomingSystemReset(IRCommand irobj)
    {
      var robj = (CSystemReset)irobj;
      DeviceDisconnected_S?.Invoke(robj.Message);
      DisconnectFromDevice(_ConnectionString);
      SendStopProgressBasedOnCurrentState();
      SendDataUpStack(ECommStatusValue.SuccessButDeviceChanged, ECommDataType.ResetCommand, robj);
    }

    /// <summary>
    /// Maps the state to a matching stop event: push and commit steps to ProgressStop, firmware
    /// steps to FirmwareFinished, locate, mute and live-value steps to GetLiveValuesFailed, log
    /// steps to DownloadLogFilesFinished, read steps to ProgressFailure, and anything else to
    /// ConnectionFailed.
    /// </summary>
    private void SendStopProgressBasedOnCurrentState()
    {
      var progressToSend = EProgressEvents.ConnectionFailed;
      switch (CurrentState)
      {
        case EOnlineStateMachine.ProcessingProjectFile:
        case EOnlineStateMachine.PushingProject:
        case EOnlineStateMachine.PrepProjectFiles:
        case EOnlineStateMachine.DeleteTftpFiles:
        case EOnlineStateMachine.DeleteConfigFiles:
        case EOnlineStateMachine.DeleteSoftwareFiles:
        case EOnlineStateMachine.TransferProjectFiles:
        case EOnlineStateMachine.TellProjectUpload:
        case EOnlineStateMachine.TellCsvUpload:
        case EOnlineStateMachine.RunMasterInit:
        case EOnlineStateMachine.PushingProjectDone:
        case EOnlineStateMachine.CommittingProject:
        case EOnlineStateMachine.PrepCommitProjectFiles:
        case EOnlineStateMachine.TransferCommitProjectFiles:
        case EOnlineStateMachine.TellCommitProjectUpload:
        case EOnlineStateMachine.CommittingProjectDone:
        case EOnlineStateMachine.SendPushedProjectUp:
          progressToSend = EProgressEvents.ProgressStop;
          break;
        case EOnlineStateMachine.PlinkFirmwareDone:
        case EOnlineStateMachine.WaitForFirmwareToFinish:
        case EOnlineStateMachine.TellStackAboutFirmware:
        case EOnlineStateMachine.SendFirmwareToStack:
        case EOnlineStateMachine.FirmwareUpload:
          progressToSend = EProgressEvents.FirmwareFinished;
          break;
        case EOnlineStateMachine.GetLocateStatus:
        case EOnlineStateMachine.GetSafetyMute:
        case EOnlineStateMachine.GettingLiveValues:
          progressToSend = EProgressEvents.GetLiveValuesFailed;
          break;
        case EOnlineStateMachine.GettingLogFiles:
        case EOnlineStateMachine.GettingLogFilesFinished:
          progressToSend = EProgressEvents.DownloadLogFilesFinished;
          break;
        case EOnlineStateMachine.GettingNetworkInfo:
        case EOnlineStateMachine.GettingNetworkInfoAndPlinkDeviceTables:
        case EOnlineStateMachine.GettingPLinkDevicesTables:
        case EOnlineStateMachine.GettingProjectFile:
        case EOnlineStateMachine.GettingVBoxTable:
        case EOnlineStateMachine.GotProjectFile:
          progressToSend = EProgressEvents.ProgressFailure;
          break;
        case EOnlineStateMachine.Connecting:
        case EOnlineStateMachine.Connected:
        case EOnlineStateMachine.Disconnecting:
        case EOnlineStateMachine.Done:
        default:
          progressToSend = EProgressEvents.ConnectionFailed;
          break;
      }
      ReportProgress(progressToSend);
    }

    /// <summary>
    /// Counts down CSV upload replies. When all are in, it removes the local CSV translation
    /// folder, whose name matches _CsvTranslationDirectoryName, and advances.
    /// </summary>
    private void HandleIncomingTransferFileCsvUpload(CTransferFile robj)
    {
      if (_MultipleCommandResponses.ContainsKey(EPayloadType.TransferFile))
      {
        var dData = new Tuple<string, string>(robj.Name, string.Empty);
        if (_MultipleCommandResponses[EPayloadType.TransferFile].Contains(dData))
        {
          _MultipleCommandResponses[EPayloadType.TransferFile].Remove(dData);
        }
        var count = _MultipleCommandResponses[EPayloadType.TransferFile].Count;
        Log(MethodInfo.GetCurrentMethod().Name,
            string.Format("Received csv download response from {0}. Count is now {1}", robj.Name, count), LogLevel.Debug);
        if (count == 0)
        {
          _MultipleCommandResponses.Remove(EPayloadType.TransferFile);
          try
          {
            // Errors such as a missing folder are swallowed, so cleanup cannot stop the sequence.
            Directory.Delete(_TempDirMgr.ConnectionDirName + "\\CSVTranslation", true);
          }
          catch
          {
          }
          CurrentState = GetNextTransitionState();
          DoWorkInCurrentState(null);
        }
      }
    }

    /// <summary>
    /// Downloads each device's network file into the temp dir. When this list and any PLink list
    /// are both empty, the network-only state rebuilds the VTable from the temp dir, and the
    /// sequence advances under the state lock.
    /// </summary>
    private void HandleIncomingTransferFileNetworkInfo(CTransferFile robj)
    {
      if (_MultipleCommandResponses.ContainsKey(EPayloadType.TransferFile))
      {
        var dData = new Tuple<string, string>(robj.Name, string.Empty);

        if (_MultipleCommandResponses[EPayloadType.TransferFile].Contains(dData))
        {
          if (TranferFileFromDevice(_TempDirMgr.ConnectionDirName, robj) == string.Empty)
          {
            Log(MethodInfo.GetCurrentMethod().Name, "Could not download " + robj.Name, LogLevel.Error);
          }
          _MultipleCommandResponses[EPayloadType.TransferFile].Remove(dData);
        }

        var count = _MultipleCommandResponses[EPayloadType.TransferFile].Count;

        var count2 = 0;

        if (_MultipleCommandResponses.ContainsKey(EPayloadType.LiveValuesCommand))
        {
          count2 = _MultipleCommandResponses[EPayloadType.LiveValuesCommand].Count;
        }

        Log(MethodInfo.GetCurrentMethod().Name,
          string.Format("Received {0} from {1}. Count is now {2}", _PlinkFileName, robj.Name, count), LogLevel.Debug);
        if (count == 0 && count2 == 0)
        {
          if (CurrentState == EOnlineStateMachine.GettingNetworkInfo)
          {
            var vTableCmd = new CVTableCmd() { VTable = VTable };
            uint cfgNum = 0;
            var liveValues = new List<IRCommand>();
            _Translator.ConvertLiveValues(_TempDirMgr.ConnectionDirName, ref liveValues, ref cfgNum, ref vTableCmd);
            SetVTable(vTableCmd.VTable);
          }

          _MultipleCommandResponses.Remove(EPayloadType.TransferFile);
          lock (_CurrenStateLock)
          {
            if (CurrentState == EOnlineStateMachine.GettingNetworkInfo || CurrentState == EOnlineStateMachine.GettingNetworkInfoAndPlinkDeviceTables)
            {
              CurrentState = GetNextTransitionState();
              DoWorkInCurrentState(null);
            }
          }
        }
      }
    }

    /// <summary>
    /// A TransferFile reply means something different in each state, so the state picks the
    /// handler; in any other state the reply is logged and dropped.
    /// </summary>
    private void HandleIncomingTransferFilePacket(IRCommand irobj)
    {
      var robj = (CTransferFile)irobj;

      switch (CurrentState)
      {
        case EOnlineStateMachine.GettingVBoxTable:
          HandleIncomingTransferFileVBoxTable(robj);
          break;
        case EOnlineStateMachine.GettingNetworkInfo:
        case EOnlineStateMachine.GettingNetworkInfoAndPlinkDeviceTables:
          HandleIncomingTransferFileNetworkInfo(robj);
          break;
        case EOnlineStateMachine.TellCsvUpload:
          HandleIncomingTransferFileCsvUpload(robj);
          break;
        default:
          {
            Log(MethodInfo.GetCurrentMethod().Name,
                string.Format("Got file transfer of file {0} in invalid state: {1}", robj.BinaryFilename, CurrentState), LogLevel.Warning);
            break;
          }
      }
    }

    /// <summary>
    /// On a successful download it rebuilds the VTable from the temp dir, reports the connection
    /// data up and advances to the network step. If the command or the download fails, it reports
    /// ConnectionFailure without advancing, and the heartbeat's live-values timeout then
    /// disconnects.
    /// </summary>
    private void HandleIncomingTransferFileVBoxTable(CTransferFile robj)
    {
      if (robj.SuccessStatus)
      {
        if (TranferFileFromDevice(_TempDirMgr.ConnectionDirName, robj) != string.Empty)
        {
          var vTableCmd = new CVTableCmd() { VTable = VTable };
          uint cfgNum = 0;
          var liveValues = new List<IRCommand>();
          if (_TempDirMgr.ConnectionDirName == string.Empty)
          {
            _TempDirMgr.CreateConnectionTempDir();
          }
          _Translator.ConvertLiveValues(_TempDirMgr.ConnectionDirName, ref liveValues, ref cfgNum, ref vTableCmd);
          SetVTable(vTableCmd.VTable);

          // The reply goes up as connection data before the connect chain continues with the
          // network request.
          SendDataUpStack(ECommStatusValue.Success, ECommDataType.ConnectionData, robj);
          CurrentState = GetNextTransitionState();
          DoWorkInCurrentState(null);
        }
        else
        {
          Log(MethodInfo.GetCurrentMethod().Name, "Could not download " + robj.BinaryFilename, LogLevel.Error);
          SendDataUpStack(ECommStatusValue.ConnectionFailure, ECommDataType.ConnectionData, robj);
        }
      }
      else
      {
        Log(MethodInfo.GetCurrentMethod().Name, "VBox table retrieve command failed for " + robj.BinaryFilename, LogLevel.Error);
        SendDataUpStack(ECommStatusValue.ConnectionFailure, ECommDataType.ConnectionData, robj);
        ReportProgress(EProgressEvents.ProgressFailure);
      }
    }

    /// <summary>
    /// Runs on every tick except while Offline or Disconnecting. The timer is disabled while this
    /// runs and enabled again at the end, so ticks never overlap. Each group of states has its own
    /// timeout, measured from the last incoming command. The handler also restarts queue threads
    /// that stopped with items left, and reloads the settings.
    /// </summary>
    private void HeartbeatTimer_Elapsed(object sender, ElapsedEventArgs e)
    {
      if (CurrentState == EOnlineStateMachine.Offline || CurrentState == EOnlineStateMachine.Disconnecting)
      {
        return;
      }

      _HeartbeatTimer.Enabled = false;

      var timeSinceLastCommand = DateTime.Now - _LastCommandTime;

      switch (CurrentState)
      {
        case EOnlineStateMachine.Connected:
          {
            if (timeSinceLastCommand.TotalSeconds >= _Settings.ConnectionTimeout)
            {
              // A heartbeat is sent only after the connection has been quiet for ConnectionTimeout
              // seconds.
              TranslateAndSendCommand(ECommDataType.Command, MethodInfo.GetCurrentMethod().Name,
                  EPayloadType.EUnknown, new CHeartBeat());
            }
          }
          break;
        case EOnlineStateMachine.Connecting:
          {
            if (timeSinceLastCommand.TotalSeconds >= _Settings.ConnectionTimeout)
            {
              // A direct connection at a version above 6 is retried with the discovery version one
              // lower, for example 8 then 7, which can make SetTranslator pick another converter.
              // Otherwise the connect fails and the handler disconnects.
              if (connectionBlobTemp != null && connectionBlobTemp.Version > (ushort)6 && connectionBlobTemp.IsDirectConnect)
              {
                CurrentState = EOnlineStateMachine.Offline;
                connectionBlobTemp.DiscoveryData.Version = (connectionBlobTemp.Version - 1).ToString();
                ConnectToDevice_S(
                                      connectionBlobTemp.ConnectionString,
                                      connectionBlobTemp.Data,
                                      connectionBlobTemp.UserName,
                                      connectionBlobTemp.Password,
                                      connectionBlobTemp.DiscoveryData);

              }
              else
              {
                SendDataUpStack(ECommStatusValue.ConnectionFailure, ECommDataType.ConnectionData, null);
                ReportProgress(EProgressEvents.ProgressFailure);
                DisconnectFromDevice(_ConnectionString, _DiscoveryData);
              }
            }
          }
          break;
        case EOnlineStateMachine.DeleteTftpFiles:
        case EOnlineStateMachine.DeleteConfigFiles:
        case EOnlineStateMachine.DeleteSoftwareFiles:
          {
            if (timeSinceLastCommand.TotalSeconds >= _Settings.DeleteFilesTimeout)
            {
              // ResetState keeps the connection but abandons the push or commit sequence.
              SendDataUpStack(ECommStatusValue.ErrorInvalidResponseData, ECommDataType.Command, null);
              ReportProgress(EProgressEvents.ProgressStop);
              ResetState();
            }
          }
          break;
        case EOnlineStateMachine.GettingVBoxTable:
        case EOnlineStateMachine.GettingNetworkInfo:
        case EOnlineStateMachine.GettingPLinkDevicesTables:
        case EOnlineStateMachine.GettingNetworkInfoAndPlinkDeviceTables:
        case EOnlineStateMachine.GettingProjectFile:
        case EOnlineStateMachine.ProcessingProjectFile:
        case EOnlineStateMachine.GotProjectFile:
        case EOnlineStateMachine.GettingLiveValues:
          {
            if (timeSinceLastCommand.TotalSeconds >= _Settings.LiveValuesTimeout)
            {
              SendDataUpStack(ECommStatusValue.ErrorInvalidResponseData, ECommDataType.ConnectionData, null);
              ReportProgress(EProgressEvents.GetLiveValuesFailed);
              // Read and live-value timeouts disconnect entirely, unlike the other groups, which
              // return to Connected.
              DisconnectFromDevice(_ConnectionString, _DiscoveryData);
            }
          }
          break;
        case EOnlineStateMachine.GettingLogFiles:
        case EOnlineStateMachine.GettingLogFilesFinished:
          {
            if (timeSinceLastCommand.TotalSeconds >= _Settings.FileTransferNotificationTimeout)
            {
              SendDataUpStack(ECommStatusValue.ErrorInvalidResponseData, ECommDataType.Command, null);
              ReportProgress(EProgressEvents.DownloadLogFilesFinished);
              ResetState();
            }
          }
          break;
        case EOnlineStateMachine.FirmwareUpload:
        case EOnlineStateMachine.SendFirmwareToStack:
        case EOnlineStateMachine.TellStackAboutFirmware:
        case EOnlineStateMachine.WaitForFirmwareToFinish:
        case EOnlineStateMachine.PlinkFirmwareDone:
          {
            if (timeSinceLastCommand.TotalSeconds >= _FirmwareTimeout)
            {
              // _FirmwareTimeout was set by SendFirmwareUploadCommand and is doubled for PLink
              // updates.
              Log(MethodInfo.GetCurrentMethod().Name, "Firmware update timed out. " + _FirmwareUpdateCommand.Name, LogLevel.Warning);
              SendDataUpStack(ECommStatusValue.ErrorSendingToDevice, ECommDataType.FirmwareUpload, null);
              ReportProgress(EProgressEvents.FirmwareFailed);
              ResetState();
            }
          }
          break;
        case EOnlineStateMachine.PushingProject:
        case EOnlineStateMachine.PrepProjectFiles:
        case EOnlineStateMachine.TransferProjectFiles:
        case EOnlineStateMachine.TellProjectUpload:
        case EOnlineStateMachine.TellCsvUpload:
        case EOnlineStateMachine.RunMasterInit:
        case EOnlineStateMachine.PushingProjectDone:
        case EOnlineStateMachine.CommittingProject:
        case EOnlineStateMachine.CommittingProjectDone:
          {
            // these states can take a while - make sure we send a heartbeat around at least once every ConnectionTimeout seconds
            TranslateAndSendCommand(ECommDataType.Command, MethodInfo.GetCurrentMethod().Name,
                EPayloadType.EUnknown, new CHeartBeat());

            // In these states the heartbeat above is sent on every tick, whatever the quiet time.
            if (timeSinceLastCommand.TotalSeconds >= _Settings.DefaultTimeout)
            {
              SendDataUpStack(ECommStatusValue.ErrorSendingToDevice, ECommDataType.Command, null);
              ReportProgress(EProgressEvents.ProgressStop);
              ResetState();
            }
          }
          break;
        case EOnlineStateMachine.Offline:
        case EOnlineStateMachine.Done:
        default:
          Log(MethodInfo.GetCurrentMethod().Name,
              string.Format("CurrentState is {0}", CurrentState), LogLevel.Information);
          break;
      }

      // The saved connect arguments are needed only while Connecting.
      if (CurrentState != EOnlineStateMachine.Connecting)
      {
        connectionBlobTemp = null;
      }

      // Picks up raw data left in the queue after its thread has exited, by starting a new thread.
      if (_RawDataQueue.Count > 0 && _RawQThread == null)
      {
        Log(MethodInfo.GetCurrentMethod().Name, "Found an item in the raw data queue that has not been processed. Starting queue.", LogLevel.Debug);
        StartRawDataQueue();
      }

      if (_IncomingCommandQ.GetCount(RoomRSmartQueue.EPriority.Background) > 0 && _QThread == null)
      {
        Log(MethodInfo.GetCurrentMethod().Name, "Found an item in the incoming queue that has not been processed. Starting queue.", LogLevel.Debug);
        StartCommandQueue();
      }

      // Settings are reloaded on every tick, so timeout changes take effect without reconnecting.
      _Settings = HandlerUtils.RefreshAndGetConfiguration();
      _HeartbeatTimer.Enabled = true;
    }

    /// <summary>
    /// Prefixes each message with the runtime type name and the calling method's name.
    /// </summary>
    private void Log(string method, string message, LogLevel level)
    {
      var logItem = new CLogItem
      {
        LogLevel = level,
        Message = $"[{GetType().Name}] {method}: {message}"
      };
      _Log.Log(logItem);
    }

    /// <summary>
    /// Runs the prep on a thread-pool thread, so DoWorkInCurrentState returns at once and
    /// SendSetSystemFileCommand can return Pending.
    /// </summary>
    private void PrepProjectForPush()
    {
      ThreadPool.QueueUserWorkItem(PrepProjectThread);
    }

    /// <summary>
    /// First push step. It writes the pushed project bytes to the temp dir and unpacks them as
    /// zipped XML into a file container. It gives the container's Kernel to the converter,
    /// translates the project and VTable into CSV files in the CSVTranslation subfolder, and
    /// compresses them. Success advances to DeleteTftpFiles; any failure goes through
    /// CleanupOnFailure back to Connected.
    /// </summary>
    private void PrepProjectThread(object state)
    {
      var retVal = true;

      object converted = null;

      // When the caller gave no file name, the name of the project last read from the stack is
      // reused.
      if (_PushedProject.BinaryFilename == string.Empty)
      {
        _PushedProject.BinaryFilename = Path.GetFileName(_ProjectFilePath);
      }
      // The local copy's name is the remote name, so TransferProjectFileToStack can rebuild the
      // same path later.
      var projectPath = Path.Combine(_TempDirMgr.ConnectionDirName, _PushedProject.BinaryFilename);

      FileStream fs = null;
      try
      {
        fs = File.Create(projectPath);
        fs.Write(_PushedProject.SDFValueArray, 0, (int)_PushedProject.SDFValueArrayLength);
        fs.Flush();
      }
      catch (Exception e)
      {
        Log(MethodInfo.GetCurrentMethod().Name, "Writing " + projectPath + " threw exception: " + e.Message, LogLevel.Error);
        retVal = false;
      }
      finally
      {
        fs?.Close();
      }

      if (retVal)
      {
        retVal = C1Packet.ZippedXmlToObject(projectPath, out converted);
        Log(MethodInfo.GetCurrentMethod().Name, string.Format("Getting file returned {0}", retVal), LogLevel.Debug);
      }

      var tempFiles = string.Empty;
      if (retVal)
      {
        CFileContainer container = converted as CFileContainer;
        _Translator.Kernel = container.Kernel;
        uint cfgNum = 0;
        var vTable = VTable;
        tempFiles = Path.Combine(_TempDirMgr.ConnectionDirName, _CsvTranslationDirectoryName);
        retVal = _Translator.ConvertToCSV(ref vTable, tempFiles, ref cfgNum, true);
        Log(MethodInfo.GetCurrentMethod().Name, string.Format("Creating CSVs returned {0}", retVal), LogLevel.Debug);
      }

      if (retVal)
      {
        var resultTarball = HandlerUtils.CompressTranslatedFiles(tempFiles);
        if (resultTarball.Item2 != CmnHandlerReturnCode.Success)
        {
          Log(MethodInfo.GetCurrentMethod().Name,
              string.Format("Zipping CSVs returned {0}",
                            resultTarball.Item2), LogLevel.Error);
          retVal = false;
        }
        // The tarball path is later uploaded by TransferProjectFileToStack and named by
        // SendCsvDownloadCommand.
        _CsvProjectTarball = resultTarball.Item1;
      }

      if (retVal)
      {
        ReportProgress(EProgressEvents.ProgressUpdate);
        CurrentState = GetNextTransitionState();
        DoWorkInCurrentState(null);
      }

      if (!retVal)
      {
        CleanupOnFailure(ECommStatusValue.ErrorSendingToDevice, EProgressEvents.ProgressStop, null, false);
      }
    }

    private void PrepCommitProjectForPush()
    {
      ThreadPool.QueueUserWorkItem(PrepCommitProjectThread);
    }

    /// <summary>
    /// Commit counterpart of PrepProjectThread. It works from _PushedCommitProject, logs nothing,
    /// and passes false instead of true as the last ConvertToCSV argument. Success advances to
    /// DeleteTftpFiles in the commit sequence.
    /// </summary>
    private void PrepCommitProjectThread(object state)
    {
      var retVal = true;

      object converted = null;

      var projectPath =
          Path.Combine(_TempDirMgr.ConnectionDirName, _PushedCommitProject.BinaryFilename);

      FileStream fs = null;
      try
      {
        fs = File.Create(projectPath);
        fs.Write(_PushedCommitProject.SDFValueArray, 0, (int)_PushedCommitProject.SDFValueArrayLength);
        fs.Flush();
      }
      catch
      {
        retVal = false;
      }
      finally
      {
        fs?.Close();
      }

      if (retVal)
      {
        retVal = C1Packet.ZippedXmlToObject(projectPath, out converted);
      }

      var tempFiles = string.Empty;
      if (retVal)
      {
        CFileContainer container = converted as CFileContainer;
        _Translator.Kernel = container.Kernel;
        uint cfgNum = 0;
        var vTable = VTable;
        tempFiles = Path.Combine(_TempDirMgr.ConnectionDirName, _CsvTranslationDirectoryName);
        retVal = _Translator.ConvertToCSV(ref vTable, tempFiles, ref cfgNum, false);
      }

      if (retVal)
      {
        var resultTarball = HandlerUtils.CompressTranslatedFiles(tempFiles);
        if(resultTarball.Item2 != CmnHandlerReturnCode.Success)
        {
          retVal = false;
        }
        _CsvProjectTarball = resultTarball.Item1;
      }

      if (retVal)
      {
        ReportProgress(EProgressEvents.ProgressUpdate);
        CurrentState = GetNextTransitionState();
        DoWorkInCurrentState(null);
      }

      if (!retVal)
      {
        CleanupOnFailure(ECommStatusValue.ErrorSendingToDevice,
            EProgressEvents.ProgressStop,
            null,
            false);
      }
    }


    /// <summary>
    /// Final state of the connect, push and commit sequences. It reports success, sends a
    /// successful connect notice up, clears the step list and the reply lists, and deletes the
    /// connection temp dir. CurrentState stays Connected.
    /// </summary>
    private void ProcessConnectedState()
    {
      ReportProgress(EProgressEvents.ConnectionSuccessful);
      var cConnect = new CConnect
      {
        SuccessStatus = true
      };
      cConnect.Connection.SuccessStatus = true;
      SendDataUpStack(ECommStatusValue.Success, ECommDataType.ConnectionData, cConnect);

      _StateTransitionList.Clear();
      _StateTransitionListIndex = 0;
      _MultipleCommandResponses.Clear();
      _TempDirMgr.DeleteConnectionTempDir();
    }

    /// <summary>
    /// Parses the downloaded project. On failure it retries by moving the index back two, so
    /// GettingProjectFile and ProcessingProjectFile run again. With the count starting at 0 and
    /// stopping at _MaxRetryCount, there are four attempts in all. After the last failure it sends
    /// ConnectionFailure up with the parser message but still continues the sequence.
    /// </summary>
    private void ProcessProjectFile()
    {
      var retComm = ECommStatusValue.Success;
      var robj = new CGetSystemFileCmd();

      if (!ExtractKernelFromFile(_ProjectFilePath, ref robj, out var parserError))
      {
        Log(MethodInfo.GetCurrentMethod().Name, "Extract Kernel failed with message " + parserError, LogLevel.Warning);
        if (_RetryCount >= _MaxRetryCount)
        {
          Log(MethodInfo.GetCurrentMethod().Name, string.Format("Failed to get project file because {0}. Retry count {1}", parserError, _RetryCount), LogLevel.Error);
          retComm = ECommStatusValue.ConnectionFailure;
          robj.Message = parserError;
          robj.SuccessStatus = false;
        }
        else
        {
          Log(MethodInfo.GetCurrentMethod().Name, string.Format("Parsing file failed. Trying to download the file again. Retry count {0}", _RetryCount), LogLevel.Warning);
          ++_RetryCount;
          // In the connect list the index is 6 after taking ProcessingProjectFile; 6 - 2 = 4, so
          // the next state handed out is GettingProjectFile.
          _StateTransitionListIndex -= 2; // We want to repeat the two previous steps.
          CurrentState = GetNextTransitionState();
          DoWorkInCurrentState(null);
          return;
        }
      }
      else
      {
        _RetryCount = 0;
      }

      SendDataUpStack(retComm, ECommDataType.Command, robj);
      ReportProgress(EProgressEvents.GetProjectFileSuccess);
      CurrentState = GetNextTransitionState();
      DoWorkInCurrentState(null);
    }

    /// <summary>
    /// End of a PLink firmware update. It reports completion and goes straight to Connected without
    /// a reset; a stack update instead ends in ResetStack.
    /// </summary>
    private void ProcessPlinkFirmwareDone()
    {
      ReportProgress(EProgressEvents.FirmwareFinished);
      SendDataUpStack(ECommStatusValue.Success, ECommDataType.FirmwareUpload, _FirmwareUpdateCommand);
      _MultipleCommandResponses.Clear();
      CurrentState = EOnlineStateMachine.Connected;
    }

    /// <summary>
    /// Command-thread loop. It takes Normal-priority commands one at a time under the queue lock
    /// and handles each one outside the lock. On exit it clears _QThread so that StartCommandQueue
    /// can start a new thread.
    /// </summary>
    private void ProcessQ()
    {
      while (_IncomingCommandQ.GetCount(RoomRSmartQueue.EPriority.Normal) > 0)
      {
        IRCommand irobj;
        lock (_QLock)
        {
          irobj = _IncomingCommandQ.GetNextIRCommand();
        }

        if (irobj != null)
        {
          HandleIncomingCommand(irobj);
        }
      }

      _QThread = null;
    }

    /// <summary>
    /// Raw-data thread that turns the stream of byte chunks into EPA frames. A buffer starting with
    /// the start byte is cut at the length read from the four bytes at the length offset,
    /// translated and queued, and the rest is kept. Any other buffer is trimmed to its next start
    /// byte. If there is none, the bytes go up as a failed CConnect. When the queue is empty the
    /// thread sleeps 20 ms, then exits if it is still empty.
    /// </summary>
    private void ProcessRawQ()
    {
      while (_RawDataQueue.Count > 0)
      {
        byte[] data;

        lock (_RawDataQLock)
        {
          try
          {
            // Dequeue on an empty Queue throws InvalidOperationException, which is caught here and
            // treated as no data.
            data = _RawDataQueue.Dequeue();
          }
          catch
          {
            data = null;
          }
        }

        while (data != null)
        {
          // A buffer shorter than the length offset is joined with the next chunk, if one is
          // queued.
          if (data.Length < _EPAFrameLengthOffset)
          {
            lock (_RawDataQLock)
            {
              byte[] moreData = null;

              try
              {
                moreData = _RawDataQueue.Dequeue();
              }
              catch
              {
              }

              if (moreData != null)
              {
                var offset = data.Length;

                Array.Resize(ref data, data.Length + moreData.Length);
                Array.Copy(moreData, 0, data, offset, moreData.Length);
              }
            }
          }

          if (data[0] == _EPAFrameStartByte)
          {
            var frameLength = 0;

            // The length is read only when more than offset + 4 bytes are present, so 14 bytes or
            // more. With 13 or fewer the frame is taken to be 9 bytes long.
            if (data.Length > _EPAFrameLengthOffset + 4)
            {
              frameLength = ExtractFrameLength(data, _EPAFrameLengthOffset, 4);
            }
            else
            {
              frameLength = _EPAFrameLengthOffset;
            }

            // A frame longer than the buffer means the rest is still in the queue, so the next
            // chunk is appended and the loop tries again. With nothing queued, the partial frame
            // is dropped. A length of zero skips the start byte and searches for the next frame.
            if (frameLength <= 0)
            {
              Log(MethodInfo.GetCurrentMethod().Name, "Frame length field could not be read. Skipping the start byte.", LogLevel.Warning);
              // Dropping one byte lets the next pass look for the following start byte.
              var skippedData = new byte[data.Length - 1];
              Buffer.BlockCopy(data, 1, skippedData, 0, skippedData.Length);
              data = skippedData.Length > 0 ? skippedData : null;
            }
            else if (frameLength <= data.Length)
            {
              var convertedData = new byte[frameLength];

              Buffer.BlockCopy(data, 0, convertedData, 0, convertedData.Length);
              // Frames for control devices are neither queued nor logged as failures.
              if (_Translator.ConvertFromEpa(VTable, convertedData, out var convertedObj, out var isControlDevice) && !isControlDevice)
              {
                lock (_QLock)
                {
                  _IncomingCommandQ.AddItem(convertedObj, RoomRSmartQueue.EPriority.Normal);
                  StartQ();
                }
              }
              else if (!isControlDevice)
              {
                if (convertedObj == null)
                {
                  Log(MethodInfo.GetCurrentMethod().Name, "Failed to translate a command from the stack", LogLevel.Error);
                }
                else
                {
                  Log(MethodInfo.GetCurrentMethod().Name, string.Format("Failed to translate {0} from the stack", convertedObj.PayloadType), LogLevel.Error);
                }
              }

              // Bytes after this frame start the next pass; for example, a 30-byte buffer holding
              // a 20-byte frame leaves 10 bytes.
              var restData = new byte[data.Length - frameLength];

              if (restData.Length > 0)
              {
                Buffer.BlockCopy(data, frameLength, restData, 0, restData.Length);
                data = restData;
              }
              else
              {
                data = null;
              }
            }
            else
            {
              // The frame is longer than the buffer, so the next chunk is appended under the
              // raw-data lock before trying again.
              lock (_RawDataQLock)
              {
                byte[] nextData;

                try
                {
                  nextData = _RawDataQueue.Dequeue();
                }
                catch
                {
                  nextData = null;
                }

                if (nextData != null)
                {
                  var offset = data.Length;

                  Array.Resize(ref data, data.Length + nextData.Length);
                  Buffer.BlockCopy(nextData, 0, data, offset, nextData.Length);
                }
                else
                {
                  Log(MethodInfo.GetCurrentMethod().Name, "There is left over data that we can't do anything with. Throwing away.", LogLevel.Warning);
                  data = null;
                }
              }
            }
          }
          else
          {
            var firstOccurence =
                Array.FindIndex(data, x => x.Equals(_EPAFrameStartByte));
            if (firstOccurence == -1)
            {
              // With no start byte anywhere, the bytes are read as UTF-8 text and reach
              // HandleIncomingConnectPacket as the message of a failed connect.
              var errorMessage = new CConnect
              {
                SuccessStatus = false,
                Message = Encoding.UTF8.GetString(data),
                Connection = new CConnection
                {
                  SuccessStatus = false
                }
              };

              lock (_QLock)
              {
                _IncomingCommandQ.AddItem(errorMessage, RoomRSmartQueue.EPriority.Normal);
                StartQ();
              }

              data = null;
            }
            else
            {
              // Drops the bytes before the first start byte; for example, a start byte at index 3
              // drops three bytes.
              var restData = new byte[data.Length - firstOccurence];
              Array.Copy(data, firstOccurence, restData, 0, restData.Length);
              data = restData;
            }
          }
        }

        if (_RawDataQueue.Count == 0)
        {
          Thread.Sleep(20);
        }
      }

      _RawQThread = null;
    }

    /// <summary>
    /// Does nothing until Receive has registered an observer.
    /// </summary>
    private void ReportProgress(ProgressArgs progressArgs)
    {
      if (_ProgressObserver != null)
      {
        Log(MethodInfo.GetCurrentMethod().Name, string.Format("Reporting progress {0}", progressArgs.ProgressEvent), LogLevel.Debug);
        _ProgressObserver.Report(progressArgs);
      }
    }

    /// <summary>
    /// Abandons the current sequence but keeps the connection. It clears the reply lists and the
    /// step list, each under its lock, and returns to Connected.
    /// </summary>
    private void ResetState()
    {
      _MultipleCommandResponses.Clear();

      lock (_TransitionLock)
      {
        _StateTransitionList.Clear();
        _StateTransitionListIndex = 0;
      }

      lock (_CurrenStateLock)
      {
        CurrentState = EOnlineStateMachine.Connected;
      }
    }

    /// <summary>
    /// Push step after the CSV upload. HandleIncomingRunCommand matches the reply by name and type,
    /// and advances the sequence.
    /// </summary>
    private void RunMasterInit()
    {
      //We need to refresh the names in our current VTable with the new names prior to pushing the project, as those names are now (technically) incorrect
      UpdateVTableNames();

      // SuccessStatus is preset to true here; TranslateAndSendCommand sets it to false if the send
      // fails.
      var cRunCommand = new CRunCommand { CommandName = _MasterInit, CommandType = (byte)CRunCommand.ECommandTypes.kMasterInit, SuccessStatus = true };
      TranslateAndSendCommand(ECommDataType.Command, MethodInfo.GetCurrentMethod().Name, EPayloadType.EUnknown, cRunCommand);
    }

    /// <summary>
    /// Copies the caller's packet into _PushedCommitProject, starts the commit sequence with a
    /// fresh temp dir, and runs the prep step, which queues its work on the thread pool. It returns
    /// Pending; completion is signalled through QuickCommitFinished.
    /// </summary>
    private ECommStatusValue SendCommitProjectFile(IRCommand data)
    {
      ReportProgress(EProgressEvents.ProgressStart);

      _PushedCommitProject.SetPacketData(data.GetPacketData());

      SetTransitionStates(EOnlineStateMachine.CommittingProject);
      _TempDirMgr.CreateConnectionTempDir();
      CurrentState = GetNextTransitionState();
      DoWorkInCurrentState(null);

      return ECommStatusValue.Pending;
    }

    /// <summary>
    /// Tells every device to fetch the CSV tarball by its bare file name, the text after the last
    /// backslash of the local path. The replies arrive as TransferFile while in TellCsvUpload and
    /// are counted in HandleIncomingTransferFileCsvUpload.
    /// </summary>
    private void SendCsvDownloadCommand()
    {
      SetMultipleResponseList(EPayloadType.TransferFile, string.Empty);

      var cCsv = new CTransferFile
      {
        BinaryFilename = _CsvProjectTarball.Substring(_CsvProjectTarball.LastIndexOf('\\') + 1),
        FileType = (byte)EPAT2RoomR.EUploadDownloadFileTypes.CsvFilesTar,
        Name = "*",
        ToDevice = true,
        SuccessStatus = true,
        Message = "",
        UseFTP = !_UseNewFileTransfer
      };

      TranslateAndSendCommand(ECommDataType.Command, MethodInfo.GetCurrentMethod().Name, EPayloadType.TransferFile, cCsv);
    }

    /// <summary>
    /// Every result for the layer above passes through here, tagged with this connection and the
    /// handler's device type.
    /// </summary>
    private void SendDataUpStack(ECommStatusValue status, ECommDataType dataType, IRCommand command)
    {
      DataReceived_S?.Invoke(_ConnectionString, _DeviceType, status, dataType, command);
    }

    /// <summary>
    /// Asks all devices to clear their config directory. One DeleteFiles reply is expected per
    /// VTable device, and HandleIncomingDeleteFilesPacket advances once they are all in.
    /// </summary>
    private void SendDeleteConfigFiles()
    {
      SetMultipleResponseList(EPayloadType.DeleteFiles, string.Empty);

      var deleteFileCmd = new CDeleteFiles { CommandType = (byte)CDeleteFiles.ECT.keKnownDirectory_Config, FileName = "*" };

      Log(MethodInfo.GetCurrentMethod().Name, "Sending delete command for config", LogLevel.Debug);
      TranslateAndSendCommand(ECommDataType.Command, MethodBase.GetCurrentMethod().Name, EPayloadType.TransferFile, deleteFileCmd);
    }

    /// <summary>
    /// Same as SendDeleteConfigFiles, for the software directory.
    /// </summary>
    private void SendDeleteSoftwareFiles()
    {
      SetMultipleResponseList(EPayloadType.DeleteFiles, string.Empty);

      var deleteFileCmd = new CDeleteFiles { CommandType = (byte)CDeleteFiles.ECT.keKnownDirectory_Software, FileName = "*" };

      Log(MethodInfo.GetCurrentMethod().Name, "Sending delete command for software", LogLevel.Debug);
      TranslateAndSendCommand(ECommDataType.Command, MethodInfo.GetCurrentMethod().Name, EPayloadType.TransferFile, deleteFileCmd);
    }

    /// <summary>
    /// Same for the TFTP directory. This is the first delete step after prep, and it also reports
    /// progress.
    /// </summary>
    private void SendDeleteTftpFiles()
    {
      SetMultipleResponseList(EPayloadType.DeleteFiles, string.Empty);

      var deleteFileCmd = new CDeleteFiles { CommandType = (byte)CDeleteFiles.ECT.keKnownDirectory_Tftp, FileName = "*" };

      Log(MethodInfo.GetCurrentMethod().Name, "Sending delete command for tftp", LogLevel.Debug);
      TranslateAndSendCommand(ECommDataType.Command, MethodBase.GetCurrentMethod().Name, EPayloadType.TransferFile, deleteFileCmd);
      ReportProgress(EProgressEvents.ProgressUpdate);
    }

    /// <summary>
    /// Writes the firmware bytes to the temp dir and uploads them to the stack's host, reporting
    /// transfer progress between 0 and 50. On success it steps past TellStackAboutFirmware, strips
    /// the firmware bytes from the command and sends it. It then stays in WaitForFirmwareToFinish
    /// until HandleIncomingFirmwareUpload advances.
    /// </summary>
    private void SendFirmwareToStack()
    {
      var retStatus = true;
      FileStream fs = null;

      ReportProgress(EProgressEvents.FirmwareStart);
      _TempDirMgr.CreateConnectionTempDir();
      var firmwareFile = Path.Combine(_TempDirMgr.ConnectionDirName, _FirmwareUpdateCommand.BinaryFilename);

      try
      {
        fs = File.Create(firmwareFile);

        if (fs != null)
        {
          fs.Write(_FirmwareUpdateCommand.Firmware, 0, _FirmwareUpdateCommand.Firmware.Length);
          fs.Flush();
        }
      }
      catch (Exception e)
      {
        Log(MethodInfo.GetCurrentMethod().Name, string.Format("Saving firmware file threw exception {0}", e), LogLevel.Error);
        ReportProgress(EProgressEvents.FirmwareFinished);
        _FirmwareUpdateCommand.SuccessStatus = false;
        _FirmwareUpdateCommand.Message = _FirmwareUpdateError2;
        SendDataUpStack(ECommStatusValue.ErrorSendingToDevice, ECommDataType.FirmwareUpload, _FirmwareUpdateCommand);
        _MultipleCommandResponses.Clear();
        retStatus = false;
      }
      finally
      {
        fs?.Close();
      }

      if (!retStatus)
      {
        return;
      }

      // The host is the connection string up to the first colon; for example, 'host:port' gives
      // 'host'.
      var stackIp = _ConnectionString.Split(new[] { ':' })[0];
      if(!_UseNewFileTransfer)
      {
        using (var ft = new FileTransfer(_Credentials) { BlockSize = _FileTransferBlockSize })
        {
          ft.TransferProgressChangedEvent += Ft_ProgressChangedEvent;
          var errorF = ft.Put(stackIp, firmwareFile);

          ft.TransferProgressChangedEvent -= Ft_ProgressChangedEvent;

          if (errorF == null)
          {
            // The upload is done; report 51, just past the transfer half.
            ReportProgress(new ProgressArgs(EProgressEvents.FirmwareFileTransferComplete, 51));
            CurrentState = GetNextTransitionState();

            // The bytes are already on the stack, so the command goes out without its payload.
            _FirmwareUpdateCommand.Firmware = new byte[] { };
            _FirmwareUpdateCommand.FirmwareLength = 0;
            _FirmwareUpdateCommand.FirmwareType = (ushort)_FirmwareUpdateCommand.FirmwareType;

            var retVal = TranslateAndSendCommand(
                ECommDataType.FirmwareUpload, MethodInfo.GetCurrentMethod().Name,
                EPayloadType.FirmwareUpload, _FirmwareUpdateCommand);

            // Only Pending counts as success here. A failed send reports the error up and returns
            // to Connected.
            if (retVal != ECommStatusValue.Pending)
            {
              Log(MethodInfo.GetCurrentMethod().Name, string.Format("Send firmware update command to the stack returned error {0}", retVal), LogLevel.Error);
              ReportProgress(EProgressEvents.FirmwareFinished);
              _FirmwareUpdateCommand.SuccessStatus = false;
              _FirmwareUpdateCommand.Message = _FirmwareUpdateError2;
              SendDataUpStack(ECommStatusValue.ErrorSendingToDevice, ECommDataType.FirmwareUpload, _FirmwareUpdateCommand);
              _MultipleCommandResponses.Clear();
              CurrentState = EOnlineStateMachine.Connected;
            }
            else
            {
              CurrentState = GetNextTransitionState();
            }
          }
          else
          {
            // An upload failure is logged and reported as finished. The state stays
            // SendFirmwareToStack until the firmware timeout resets it.
            Log(MethodInfo.GetCurrentMethod().Name, string.Format("Send firmware file to stack returned error {0}", errorF), LogLevel.Error);
            ReportProgress(EProgressEvents.FirmwareFinished);
          }
        }
      }
    }

    /// <summary>
    /// Halves the transfer percentage, for example 60 gives 30, so the upload fills 0 to 50 of the
    /// bar.
    /// </summary>
    private void Ft_ProgressChangedEvent(object sender, ProgressChangedEventArgs e)
    {
      ReportProgress(new ProgressArgs(EProgressEvents.FirmwareFileTransferPercentDone, e.ProgressPercentage / 2));
    }

    /// <summary>
    /// Stores the firmware command and derives the file type from its name. It then builds the step
    /// list and the expected replies. For a PLink update, each VTable device with a PLink matching
    /// the type must send start, flash-write and success; otherwise each device must send start,
    /// transfer-done and restart. It runs the first step on the thread pool and returns Pending.
    /// </summary>
    private ECommStatusValue SendFirmwareUploadCommand(IRCommand packet)
    {
      _FirmwareUpdateCommand = (CFirmwareUpdate)packet;
      var fileType = GetFileTypeFromFirmwareFile();

      _FirmwareUpdateCommand.FirmwareType = (ushort)fileType;
      Log(MethodInfo.GetCurrentMethod().Name, string.Format("Creating states for {0}, IsPlink = {1}", _FirmwareUpdateCommand.Name, _FirmwareUpdateCommand.IsPLink), LogLevel.Debug);
      Log(MethodInfo.GetCurrentMethod().Name, string.Format("Firmware type = {0}", _FirmwareUpdateCommand.FirmwareType), LogLevel.Debug);

      if (_FirmwareUpdateCommand.IsPLink)
      {
        SetTransitionStates(EOnlineStateMachine.FirmwareUpload, true);
        SetMultipleResponseList(EPayloadType.FirmwareUpload, _StartFirmwareUpdate, true, fileType);
        SetMultipleResponseList(EPayloadType.FirmwareUpload, _PLinkContinueFirmwareUpdate, true, fileType);
        SetMultipleResponseList(EPayloadType.FirmwareUpload, _PLinkFirmwareUpdateSuccess, true, fileType);
        // PLink updates get twice the default timeout.
        _FirmwareTimeout = _Settings.DefaultTimeout * 2;
      }
      else
      {
        SetTransitionStates(EOnlineStateMachine.FirmwareUpload);
        SetMultipleResponseList(EPayloadType.FirmwareUpload, _StartFirmwareUpdate, false, fileType);
        SetMultipleResponseList(EPayloadType.FirmwareUpload, _ContinueFirmwareUpdate, false, fileType);
        SetMultipleResponseList(EPayloadType.FirmwareUpload, _RestartFirmwareUpdate, false, fileType);
        _FirmwareTimeout = _Settings.DefaultTimeout;
      }

      CurrentState = GetNextTransitionState();
      System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(DoWorkInCurrentState));
      return ECommStatusValue.Pending;
    }

    /// <summary>
    /// Picks the firmware type from substrings of the lower-cased file name, and the first match
    /// wins. 'bma_dialog360-v' is tested before 'dialog360-v', and the bma_ forms before plain
    /// 'bma'. For example, 'bma_dialog360-v2.bin' gives DialogEchoBarFirmware, 'dialog_usbc.bin'
    /// gives DialogUSBC_Firmware, and any name that matches nothing gives BfmFirmware.
    /// </summary>
    private EPAT2RoomR.EUploadDownloadFileTypes GetFileTypeFromFirmwareFile()
    {
      var retVal = EPAT2RoomR.EUploadDownloadFileTypes.BfmFirmware;

      if (_FirmwareUpdateCommand.BinaryFilename.ToLower().Contains("beam"))
      {
        retVal = EPAT2RoomR.EUploadDownloadFileTypes.CIBfmFirmware;
      }
      else if (_FirmwareUpdateCommand.BinaryFilename.ToLower().Contains("bma_360"))
      {
        retVal = EPAT2RoomR.EUploadDownloadFileTypes.CIBmaT4AudioFirmware;
      }
      else if (_FirmwareUpdateCommand.BinaryFilename.ToLower().Contains("bma_cth"))
      {
        retVal = EPAT2RoomR.EUploadDownloadFileTypes.CITouchScreenFirmware;
      }
      else if (_FirmwareUpdateCommand.BinaryFilename.ToLower().Contains("bma_dialog360-v"))
      {
        retVal = EPAT2RoomR.EUploadDownloadFileTypes.DialogEchoBarFirmware;
      }
      else if (_FirmwareUpdateCommand.BinaryFilename.ToLower().Contains("dialog360-v"))
      {
        retVal = EPAT2RoomR.EUploadDownloadFileTypes.Dialog360Firmware;
      }
      else if (_FirmwareUpdateCommand.BinaryFilename.ToLower().Contains("bma"))
      {
        retVal = EPAT2RoomR.EUploadDownloadFileTypes.BmaFirmware;
      }
      else if (_FirmwareUpdateCommand.BinaryFilename.ToLower().Contains("dialog"))
      {
        if (_FirmwareUpdateCommand.BinaryFilename.ToLower().Contains("usbc"))
        {
          retVal = EPAT2RoomR.EUploadDownloadFileTypes.DialogUSBC_Firmware;
        }
        else
        {
          retVal = EPAT2RoomR.EUploadDownloadFileTypes.DialogGen2Firmware;
        }
      }
      else if (_FirmwareUpdateCommand.BinaryFilename.ToLower().Contains("usb"))
      {
        retVal = EPAT2RoomR.EUploadDownloadFileTypes.DanteUsbFirmware;
      }
      else if (_FirmwareUpdateCommand.BinaryFilename.ToLower().Contains("gpio"))
      {
        retVal = EPAT2RoomR.EUploadDownloadFileTypes.DanteGpioFirmware;
      }
      else if (_FirmwareUpdateCommand.BinaryFilename.ToLower().Contains("pro"))
      {
        retVal = EPAT2RoomR.EUploadDownloadFileTypes.Dialog360Firmware;
      }
      else if (_FirmwareUpdateCommand.BinaryFilename.ToLower().Contains("bt"))
      {
        retVal = EPAT2RoomR.EUploadDownloadFileTypes.DanteBlueToothFirmware;
      }
      else if (_FirmwareUpdateCommand.BinaryFilename.ToLower().Contains("huddle"))
      {
        retVal = EPAT2RoomR.EUploadDownloadFileTypes.Dialog360Firmware;
      }

      return retVal;
    }

    /// <summary>
    /// Starts a log download. The step list is GettingLogFiles then GettingLogFilesFinished; a
    /// fresh temp dir is made and one reply is expected per device. The state is already
    /// GettingLogFiles before the request to all devices ('*') goes out, so replies that arrive are
    /// accepted.
    /// </summary>
    private ECommStatusValue SendGetLogCommand(IRCommand irobj)
    {
      SetTransitionStates(EOnlineStateMachine.GettingLogFiles);
      _TempDirMgr.CreateConnectionTempDir();
      SetMultipleResponseList(EPayloadType.LogCommand, string.Empty);
      CurrentState = GetNextTransitionState();

      var cLogs = (CGetLog)irobj;
      cLogs.BinaryFilename = _LogFileName;
      cLogs.Name = "*";
      cLogs.UseFTP = !_UseNewFileTransfer;

      var retVal = TranslateAndSendCommand(ECommDataType.Command, MethodBase.GetCurrentMethod().Name, EPayloadType.LogCommand, cLogs);

      if (retVal == ECommStatusValue.Pending)
      {
        ReportProgress(EProgressEvents.DownloadLogFilesProcees);
      }

      return retVal;
    }

    /// <summary>
    /// Starts a project read (GettingProjectFile, then GotProjectFile) and sends the
    /// directory-listing request at once; returns Pending.
    /// </summary>
    private ECommStatusValue SendGetSystemFileCommand()
    {
      SetTransitionStates(EOnlineStateMachine.GettingProjectFile);
      _TempDirMgr.CreateConnectionTempDir();
      CurrentState = GetNextTransitionState();
      DoWorkInCurrentState(null);
      return ECommStatusValue.Pending;
    }

    /// <summary>
    /// Tells every device ('*') to take the uploaded commit project, after registering one expected
    /// TransferFile reply per device.
    /// </summary>
    private void SendCommitProjectDownloadCommand()
    {
      SetMultipleResponseList(EPayloadType.TransferFile, string.Empty);

      _PushedCommitProject.Name = "*";
      TranslateAndSendCommand(ECommDataType.Command, MethodInfo.GetCurrentMethod().Name, EPayloadType.TransferFile, _PushedCommitProject);
    }

    /// <summary>
    /// Tells every device to take the uploaded project. HandleIncomingSetSystemFile counts the
    /// replies down against this TransferFile list.
    /// </summary>
    private void SendProjectDownloadCommand()
    {
      SetMultipleResponseList(EPayloadType.TransferFile, string.Empty);

      _PushedProject.Name = "*";
      TranslateAndSendCommand(ECommDataType.Command, MethodInfo.GetCurrentMethod().Name, EPayloadType.TransferFile, _PushedProject);
    }

    /// <summary>
    /// After master init, reports the pushed project back up twice: once as a get carrying the file
    /// bytes, and once as a set without them. The next step, GettingLiveValues, starts between the
    /// two notices, so the live-values request has already gone out when the set notice goes up.
    /// </summary>
    private void SendPushedProjectUp()
    {
      var getCmd = new CGetSystemFileCmd
      {
        BinaryFilename = _PushedProject.BinaryFilename,
        Message = _PushedProject.Message,
        Name = _PushedProject.Name,
        SuccessStatus = true,
        SystemFileLength = _PushedProject.SDFValueArrayLength,
        SystemFile = _PushedProject.SDFValueArray,
        UseFTP = !_UseNewFileTransfer
      };

      var setCmd = new CSetSystemFileCmd
      {
        BinaryFilename = _PushedProject.BinaryFilename,
        Message = _PushedProject.Message,
        Name = _PushedProject.Name,
        SuccessStatus = true,
        UseFTP = !_UseNewFileTransfer
      };

      SendDataUpStack(ECommStatusValue.Success, ECommDataType.Command, getCmd);
      CurrentState = GetNextTransitionState();
      DoWorkInCurrentState(null);
      SendDataUpStack(ECommStatusValue.Success, ECommDataType.Command, setCmd);
    }

    /// <summary>
    /// Sends an identify query to each VTable device, then to each of its PLinks of the listed
    /// expander types. The replies go up through HandleIncomingIdentify. It does not wait for them
    /// and moves straight to the next state.
    /// </summary>
    private void SendLocateToAllDevices()
    {
      foreach (var dev in VTable.VTableDevice)
      {
        // Send locate message to device before sending it to plinks.
        var identify = new CIdentify { DeviceName = dev.Name, Query = true, SerialNumber = dev.SerialNumber };
        identify.LocationID.IDNode = new CIDNode[] { new CIDNode { Type = (uint)dev.DeviceType } };
        TranslateAndSendCommand(ECommDataType.Command, MethodInfo.GetCurrentMethod().Name, EPayloadType.Identify, identify);

        foreach (var plink in dev.VTablePlink)
        {
          if ((EDataType)plink.Type == EDataType.CCIDExpanderCipherTouchBFM
          || (EDataType)plink.Type == EDataType.CCIDExpanderCSC2BFM
          || (EDataType)plink.Type == EDataType.CCIDExpanderBluetooth
          || (EDataType)plink.Type == EDataType.CCIDExpanderGPIO
          || (EDataType)plink.Type == EDataType.CCIDExpanderUSB
          || (EDataType)plink.Type == EDataType.CCIDExpanderCTBFMAudio
          || (EDataType)plink.Type == EDataType.CCIDExpanderCTBFM
          || (EDataType)plink.Type == EDataType.CCIDExpanderCTHAudio
          || (EDataType)plink.Type == EDataType.CCIDExpanderCSC2BFMIO
          || (EDataType)plink.Type == EDataType.CCIDExpanderCT2BFMAudio
          || (EDataType)plink.Type == EDataType.CCIDExpanderCT2BFM
          || (EDataType)plink.Type == EDataType.CCIDExpanderD20Mic)
          {
            identify = new CIdentify { DeviceName = plink.Name, Query = true, SerialNumber = plink.SerialNumber };
            identify.LocationID.IDNode = new CIDNode[] { new CIDNode { Type = plink.Type } };
            Log(MethodInfo.GetCurrentMethod().Name,
                string.Format("Sending locate to {0}", (EDataType)plink.Type), LogLevel.Debug);
            TranslateAndSendCommand(ECommDataType.Command, MethodInfo.GetCurrentMethod().Name, EPayloadType.Identify, identify);
          }
        }
      }
      CurrentState = GetNextTransitionState();
      DoWorkInCurrentState(null);
    }

    /// <summary>
    /// Final step of a project read. It sends the downloaded project's bytes up, returns to
    /// Connected and deletes the temp dir; a read error is only logged. Success progress is
    /// reported both before and after the read.
    /// </summary>
    private void SendProjectFileUp()
    {
      ReportProgress(EProgressEvents.GetProjectFileSuccess);
      try
      {
        // add original project file for upload to GUI
        var project = File.OpenRead(_ProjectFilePath);
        // The whole file is read into memory in one Read call.
        var projectData = new byte[project.Length];
        project.Read(projectData, 0, projectData.Length);
        project.Close();
        var cGetCmd = new CGetSystemFileCmd
        {
          BinaryFilename = Path.GetFileName(_ProjectFilePath),
          SuccessStatus = true,
          SystemFileLength = (uint)projectData.Length,
          SystemFile = projectData,
          UseFTP = !_UseNewFileTransfer
        };
        SendDataUpStack(ECommStatusValue.Success, ECommDataType.Command, cGetCmd);
      }
      catch (Exception e)
      {
        Log(MethodInfo.GetCurrentMethod().Name, e.ToString(), LogLevel.Error);
      }

      ReportProgress(EProgressEvents.GetProjectFileSuccess);
      CurrentState = EOnlineStateMachine.Connected;
      _TempDirMgr.DeleteConnectionTempDir();
    }

    /// <summary>
    /// End of a stack firmware update. It reports success, then sends a SystemReset to all devices
    /// if the last text asked for a restart (Upgrade true), or a SystemDefault otherwise. If the
    /// device answers, HandleIncomingSystemReset or HandleIncomingSystemDefault disconnects.
    /// </summary>
    private void SendResetCommandToStackAfterFirmwareUpdate()
    {
      ReportProgress(EProgressEvents.FirmwareFinished);
      SendDataUpStack(ECommStatusValue.Success, ECommDataType.FirmwareUpload, _FirmwareUpdateCommand);
      IRCommand cmd;
      if (!_FirmwareUpdateCommand.Upgrade)
      {
        cmd = new CSystemDefault();
      }
      else
      {
        cmd = new CSystemReset() { Name = "*" };
      }
      TranslateAndSendCommand(ECommDataType.Command, MethodInfo.GetCurrentMethod().Name, EPayloadType.SystemReset, cmd);
    }

    /// <summary>
    /// Queries the DSP's safety-mute boolean and advances without waiting. The GetValue reply goes
    /// up through HandleIncomingCommand only if the state is Connected by then.
    /// </summary>
    private void SendSafetyMute()
    {
      var cGet = new CGetValue
      {
        PropertyID = CStackSettings.SafetyMute_PropertyID,
        PropertyTypeID = (byte)EPropertyType.kBoolProp,
        ValueArrayLength = 1,
        ValueArray = new byte[1]
      };
      cGet.LocationID.IDNode = new CIDNode[] { new CIDNode { Type = (uint)EDataType.DSP } };
      TranslateAndSendCommand(ECommDataType.Command, MethodInfo.GetCurrentMethod().Name, EPayloadType.GetValue, cGet);
      CurrentState = GetNextTransitionState();
      DoWorkInCurrentState(null);
    }

    /// <summary>
    /// Starts a push. It copies the caller's packet into _PushedProject, builds the push sequence
    /// with a fresh temp dir, and runs the prep step, which moves to the thread pool. It returns
    /// Pending.
    /// </summary>
    private ECommStatusValue SendSetSystemFileCommand(IRCommand data)
    {
      ReportProgress(EProgressEvents.ProgressStart);

      _PushedProject.SetPacketData(data.GetPacketData());
      Log(MethodInfo.GetCurrentMethod().Name, string.Format("saved setSystemFile. reset is {0}", _PushedProject.Reset), LogLevel.Debug);

      SetTransitionStates(EOnlineStateMachine.PushingProject);
      _TempDirMgr.CreateConnectionTempDir();
      CurrentState = GetNextTransitionState();
      DoWorkInCurrentState(null);

      return ECommStatusValue.Pending;
    }

    /// <summary>
    /// Tells the layer above that the stack changed, reporting the notice as a Control32 device
    /// rather than as the handler's own type. It then advances, under the state lock, to Done in
    /// both refresh sequences.
    /// </summary>
    private void SendStackChanged()
    {
      var stackChanged = new CStackChanged() { DeviceType = (ushort)EDeviceType.Control32, SuccessStatus = true, StackChangedEvent = (byte)CStackChanged.EEvent.keStackChanged };
      DataReceived_S?.Invoke(_ConnectionString, EDeviceType.Control32, ECommStatusValue.Success, ECommDataType.Command, stackChanged);

      lock (_CurrenStateLock)
      {
        CurrentState = GetNextTransitionState();
        DoWorkInCurrentState(null);
      }
    }

    /// <summary>
    /// Adds expected (device name, message) replies for payloadType, then recounts
    /// totalExpectedResponses over all lists. Without PLink filtering, each VTable device gets one
    /// entry. With filtering, a device gets an entry only if one of its PLinks matches the firmware
    /// type. Duplicate pairs are skipped, so three calls with different messages give each device
    /// three entries. A null VTable disconnects instead.
    /// </summary>
    private void SetMultipleResponseList(EPayloadType payloadType, string message, bool plinkDevice = false, EPAT2RoomR.EUploadDownloadFileTypes fileType = EPAT2RoomR.EUploadDownloadFileTypes.BfmFirmware)
    {
      if (!_MultipleCommandResponses.ContainsKey(payloadType))
      {
        _MultipleCommandResponses.Add(payloadType, new List<Tuple<string, string>>());
      }

      if (VTable != null)
      {
        //vTable Objects
        foreach (var v in VTable.VTableDevice)
        {
          // The parent device's name is the key even for PLink matches, so a device with two
          // matching PLinks still gets one entry per message.
          var dName = new Tuple<string, string>(v.Name, message);

          //vTable Plink Objects
          if (plinkDevice)
          {
            foreach (var vPlink in v.VTablePlink)
            {
              switch ((EDataType)vPlink.Type)
              {
                case EDataType.CCIDExpanderCT2GPIO:
                case EDataType.CCIDExpanderD20Speaker:
                case EDataType.CCIDExpanderHudleBFM:
                case EDataType.CCIDExpanderCipherTouchHBFM:
                case EDataType.CCIDExpanderCTSpeaker:
                case EDataType.CCIDExpanderCipherTouchSpeaker:
                case EDataType.CCIDExpanderDialog360Speaker:
                  {
                    // These PLink types never add an expected firmware reply.
                    break;
                  }
                case EDataType.CCIDExpanderUSB:
                  {
                    if ((fileType == EPAT2RoomR.EUploadDownloadFileTypes.DanteUsbFirmware)
                        && !_MultipleCommandResponses[payloadType].Contains(dName))
                    {
                      _MultipleCommandResponses[payloadType].Add(dName);
                    }
                    break;
                  }
                case EDataType.CCIDExpanderGPIO:
                  {
                    if ((fileType == EPAT2RoomR.EUploadDownloadFileTypes.DanteGpioFirmware)
                        && !_MultipleCommandResponses[payloadType].Contains(dName))
                    {
                      _MultipleCommandResponses[payloadType].Add(dName);
                    }
                    break;
                  }
                case EDataType.CCIDExpanderCTBFM:
                case EDataType.CCIDExpanderCTBFMAudio:
                  {
                    if ((fileType == EPAT2RoomR.EUploadDownloadFileTypes.BmaFirmware)
                        && !_MultipleCommandResponses[payloadType].Contains(dName))
                    {
                      _MultipleCommandResponses[payloadType].Add(dName);
                    }
                    break;
                  }
                case EDataType.CCIDExpanderCSC2BFMIO:
                case EDataType.CCIDExpanderCTHAudio:
                  {
                    if ((fileType == EPAT2RoomR.EUploadDownloadFileTypes.CITouchScreenFirmware)
                        && !_MultipleCommandResponses[payloadType].Contains(dName))
                    {
                      _MultipleCommandResponses[payloadType].Add(dName);
                    }
                    break;
                  }
                case EDataType.CCIDExpanderCT2BFM:
                case EDataType.CCIDExpanderCT2BFMAudio:
                  {
                    if ((fileType == EPAT2RoomR.EUploadDownloadFileTypes.CIBmaT4AudioFirmware)
                        && !_MultipleCommandResponses[payloadType].Contains(dName))
                    {
                      _MultipleCommandResponses[payloadType].Add(dName);
                    }
                    break;
                  }
                case EDataType.CCIDExpanderCSC2BFM:
                case EDataType.CCIDExpanderCipherTouchBFM:
                  {
                    if ((fileType == EPAT2RoomR.EUploadDownloadFileTypes.CIBfmFirmware)
                        && !_MultipleCommandResponses[payloadType].Contains(dName))
                    {
                      _MultipleCommandResponses[payloadType].Add(dName);
                    }
                    break;
                  }
                case EDataType.CCIDExpanderDialog360Mic:
                case EDataType.CCIDExpanderDialog360Audio:
                  {
                    if ((fileType == EPAT2RoomR.EUploadDownloadFileTypes.DialogEchoBarFirmware)
                        && !_MultipleCommandResponses[payloadType].Contains(dName))
                    {
                      _MultipleCommandResponses[payloadType].Add(dName);
                    }
                    break;
                  }
                case EDataType.CCIDExpanderD20Mic:
                  {
                    if ((fileType == EPAT2RoomR.EUploadDownloadFileTypes.DialogGen2Firmware
                      || fileType == EPAT2RoomR.EUploadDownloadFileTypes.DialogUSBC_Firmware)
                        && !_MultipleCommandResponses[payloadType].Contains(dName))
                    {
                      _MultipleCommandResponses[payloadType].Add(dName);
                    }
                    break;
                  }
                case EDataType.CCIDExpanderBluetoothReceive:
                case EDataType.CCIDExpanderBluetoothTransmit:
                case EDataType.CCIDExpanderBluetooth:
                  {
                    if ((fileType == EPAT2RoomR.EUploadDownloadFileTypes.DanteBlueToothFirmware)
                        && !_MultipleCommandResponses[payloadType].Contains(dName))
                    {
                      _MultipleCommandResponses[payloadType].Add(dName);
                    }
                    break;
                  }
                default:
                  {
                    Log(MethodInfo.GetCurrentMethod().Name,
                        string.Format("Unknown PLink object {0}", (EDataType)vPlink.Type), LogLevel.Error);
                    break;
                  }
              }
            }
          }
          else if (!_MultipleCommandResponses[payloadType].Contains(dName))
          {
            _MultipleCommandResponses[payloadType].Add(dName);
          }
        }
      }
      else
      {
        Log(MethodInfo.GetCurrentMethod().Name, "VTable is null, Initiating disconnect sequence", LogLevel.Debug);
        DisconnectFromDevice(_ConnectionString);
        return;
      }

      // Counts every entry in every list; for example, three messages for two devices give 6.
      totalExpectedResponses = 0;
      _MultipleCommandResponses.Values.All(x =>
      {
        return x.All(y =>
        {
          totalExpectedResponses++;
          return true;
        });
      });
    }

    /// <summary>
    /// Replaces the step list for an operation and rewinds the index and the retry count. It takes
    /// no lock and does not change CurrentState, so callers follow it with GetNextTransitionState.
    /// </summary>
    private void SetTransitionStates(EOnlineStateMachine state, bool plinkdevice = false)
    {
      _StateTransitionListIndex = 0;
      _RetryCount = 0;
      Log(MethodInfo.GetCurrentMethod().Name,
          string.Format("Setting transition states to {0}", state), LogLevel.Debug);
      // Logs the full call stack, showing which path started the sequence.
      Log(MethodInfo.GetCurrentMethod().Name, string.Format("{0}", new StackTrace(true)), LogLevel.Debug);
      switch (state)
      {
        //User wants to transfer project files from GUI
        case EOnlineStateMachine.CommittingProject:
          _StateTransitionList = new List<EOnlineStateMachine>
              {
                  EOnlineStateMachine.PrepCommitProjectFiles,
                  EOnlineStateMachine.DeleteTftpFiles,
                  EOnlineStateMachine.DeleteConfigFiles,
                  EOnlineStateMachine.DeleteSoftwareFiles,
                  EOnlineStateMachine.TransferCommitProjectFiles,
                  EOnlineStateMachine.TellCommitProjectUpload,
                  EOnlineStateMachine.TellCsvUpload,
                  EOnlineStateMachine.CommittingProjectDone,
                  EOnlineStateMachine.Connected,
              };
          break;
        //User wants to connect to the stack
        case EOnlineStateMachine.Connecting:
          // Connecting is its own first entry, and ConnectToDevice_S consumes it, so the connect
          // reply moves on to GettingVBoxTable.
          _StateTransitionList = new List<EOnlineStateMachine>
              {
                  EOnlineStateMachine.Connecting,
                  EOnlineStateMachine.GettingVBoxTable,
                  EOnlineStateMachine.GettingNetworkInfo,
                  EOnlineStateMachine.GettingPLinkDevicesTables,
                  EOnlineStateMachine.GettingProjectFile,
                  EOnlineStateMachine.ProcessingProjectFile,
                  EOnlineStateMachine.GettingLiveValues,
                  EOnlineStateMachine.GetLocateStatus,
                  EOnlineStateMachine.GetSafetyMute,
                  EOnlineStateMachine.Connected
              };
          break;
        case EOnlineStateMachine.FirmwareUpload:
          if (plinkdevice)
          {
            // PLink updates end without a reset; stack updates end in ResetStack.
            _StateTransitionList = new List<EOnlineStateMachine>
            {
              EOnlineStateMachine.SendFirmwareToStack,
              EOnlineStateMachine.TellStackAboutFirmware,
              EOnlineStateMachine.WaitForFirmwareToFinish,
              EOnlineStateMachine.PlinkFirmwareDone,
            };
          }
          else
          {
            _StateTransitionList = new List<EOnlineStateMachine>
            {
              EOnlineStateMachine.SendFirmwareToStack,
              EOnlineStateMachine.TellStackAboutFirmware,
              EOnlineStateMachine.WaitForFirmwareToFinish,
              EOnlineStateMachine.ResetStack,
            };
          }
          break;
        case EOnlineStateMachine.GettingLogFiles:
          _StateTransitionList = new List<EOnlineStateMachine>
              {
                  EOnlineStateMachine.GettingLogFiles,
                  EOnlineStateMachine.GettingLogFilesFinished,
              };
          break;
        case EOnlineStateMachine.GettingPLinkDevicesTables:
          _StateTransitionList = new List<EOnlineStateMachine>
              {
                  EOnlineStateMachine.GettingPLinkDevicesTables,
                  EOnlineStateMachine.TellStackChanged,
                  EOnlineStateMachine.Done,
              };
          break;
        case EOnlineStateMachine.GettingProjectFile:
          // A read started from Connected skips ProcessingProjectFile, so the downloaded file is
          // sent up without being parsed.
          _StateTransitionList = new List<EOnlineStateMachine>
              {
                  EOnlineStateMachine.GettingProjectFile,
                  EOnlineStateMachine.GotProjectFile,
              };
          break;
        case EOnlineStateMachine.GettingVBoxTable:
          _StateTransitionList = new List<EOnlineStateMachine>
              {
                  EOnlineStateMachine.GettingVBoxTable,
                  EOnlineStateMachine.GettingPLinkDevicesTables,
                  EOnlineStateMachine.TellStackChanged,
                  EOnlineStateMachine.Done,
              };
          break;
        //User wants to transfer project files from GUI
        case EOnlineStateMachine.PushingProject:
          _StateTransitionList = new List<EOnlineStateMachine>
              {
                  EOnlineStateMachine.PrepProjectFiles,
                  EOnlineStateMachine.DeleteTftpFiles,
                  EOnlineStateMachine.DeleteConfigFiles,
                  EOnlineStateMachine.DeleteSoftwareFiles,
                  EOnlineStateMachine.TransferProjectFiles,
                  EOnlineStateMachine.TellProjectUpload,
                  EOnlineStateMachine.TellCsvUpload,
                  EOnlineStateMachine.RunMasterInit,
                  EOnlineStateMachine.SendPushedProjectUp,
                  EOnlineStateMachine.GettingLiveValues,
                  EOnlineStateMachine.PushingProjectDone,
                  EOnlineStateMachine.Connected,
              };
          break;
        default:
          {
            Log(MethodInfo.GetCurrentMethod().Name,
                string.Format("Setting unknown transition state {0}", state), LogLevel.Error);
            break;
          }
      }
    }

    /// <summary>
    /// Chooses the converter from the major version in the discovery data. Versions 1 and 2 depend
    /// on whether the device type is EPA2, versions 3 to 7 each map to one converter, and any other
    /// value uses the RenroNor one. That includes 0 from an unreadable version and the default 8.
    /// If no discovery data was given, a default at the minimum supported version is created first.
    /// </summary>
    private void SetTranslator(EDeviceType devType)
    {
      _DiscoveryData = _DiscoveryData ?? new DiscoveryDeviceInfo(new DeviceIdentifier(string.Empty), new CDiscovery(), DateTime.Now) { Version = _MinimumSupportedVersion.ToString() };
      var version = GetVersion(_DiscoveryData.Version);
      Log(MethodInfo.GetCurrentMethod().Name,
          string.Format("Setting translator to {0}{1}", devType, version), LogLevel.Information);

      switch (version)
      {
        case 1:
          {
            if (devType == EDeviceType.EPA2)
            {
              _Translator = new CyviVia.EPAT2RoomR();
            }
            else
            {
              _Translator = new EPATimp2RoomR_V1.EPAT2RoomR();
            }
            break;
          }
        case 2:
          {
            if (devType == EDeviceType.EPA2)
            {
              _Translator = new ObroNia.EPAT2RoomR();
            }
            else
            {
              _Translator = new BraveRex.EPAT2RoomR();
            }
            break;
          }
        case 3:
          {
            _Translator = new EPATimp2RoomR_V3.EPAT2RoomR();
            break;
          }
        case 4:
          {
            _Translator = new SellaTia.EPAT2RoomR();
            break;
          }
        case 5:
          {
            _Translator = new CyviVia.EPAT2RoomR();
            break;
          }
        case 6:
          {
            _Translator = new VelviRix.EPAT2RoomR();
            break;
          }
        case 7:
          {
            _Translator = new ObroNia.EPAT2RoomR();
            break;
          }
        default:
          {
            _Translator = new RenroNor.EPAT2RoomR();
            break;
          }
      }
    }

    /// <summary>
    /// Ensures both worker threads are running; each start method does nothing if its thread is
    /// already recorded.
    /// </summary>
    private void StartQ()
    {
      StartCommandQueue();
      StartRawDataQueue();
    }

    /// <summary>
    /// Starts the raw-data thread only if none is recorded; ProcessRawQ clears the field when it
    /// finishes.
    /// </summary>
    private void StartRawDataQueue()
    {
      lock (_RawDataQLock)
      {
        if (_RawQThread == null)
        {
          _RawQThread = new Thread(ProcessRawQ) { Name = "EPADeviceHandler2 Raw Data Processing Thread" };
          _RawQThread.Start();
        }
      }
    }

    /// <summary>
    /// Starts the command thread only if none is recorded; ProcessQ clears the field when it
    /// finishes.
    /// </summary>
    private void StartCommandQueue()
    {
      lock (_QLock)
      {
        if (_QThread == null)
        {
          var threadStart = new ThreadStart(ProcessQ);
          _QThread = new Thread(threadStart)
          { Name = "EPADeviceHandler2 Incoming Command Thread" };
          _QThread.Start();
        }
      }
    }

    /// <summary>
    /// Downloads the file named by the command from the stack's host into the given folder and
    /// returns the local path. It returns an empty string when the command carries no file name,
    /// when the name is invalid or resolves outside the folder, or when three attempts all fail.
    /// Each attempt uses a new FileTransfer, which is disposed afterwards.
    /// </summary>
    private string TranferFileFromDevice(string pathToPutFile, IRCommand cmd)
    {
      var fileName = GetFileNameCommand(cmd);

      if (string.IsNullOrWhiteSpace(fileName))
      {
        // We could not find a file name command, can't do anything with this.
        return string.Empty;
      }

      // A target under Program Files disconnects the device and raises DeviceDisconnected_S.
      if (pathToPutFile.Contains("Program Files"))
      {
        Log(MethodInfo.GetCurrentMethod().Name, "trying to transfer file to " + pathToPutFile + ". We cannot do this. Disconnecting", LogLevel.Error);
        Log(MethodInfo.GetCurrentMethod().Name, string.Format("{0}", new StackTrace(true)), LogLevel.Error);
        DisconnectFromDevice(_ConnectionString);
        DeviceDisconnected_S?.Invoke("Downloading to Program Files");
      }

      var stackIp = _ConnectionString.Split(new char[] { ':' })[0];
      string pathAndFileName;
      try
      {
        pathAndFileName = Path.Combine(pathToPutFile, fileName);
      }
      catch (ArgumentException e)
      {
        Log(MethodInfo.GetCurrentMethod().Name, string.Format("Invalid file name {0}: {1}", fileName, e.Message), LogLevel.Error);
        return string.Empty;
      }

      // Rejects names that resolve outside the folder, such as one starting with '..\'.
      if (!IsPathInsideDirectory(pathToPutFile, pathAndFileName))
      {
        Log(MethodInfo.GetCurrentMethod().Name, "File name " + fileName + " resolves outside of " + pathToPutFile + ". Not transferring.", LogLevel.Error);
        return string.Empty;
      }
      Log(MethodInfo.GetCurrentMethod().Name, "trying to transfer file to " + pathAndFileName, LogLevel.Debug);
      Log(MethodInfo.GetCurrentMethod().Name, "stack frame: " + GetStackFrame(), LogLevel.Debug);

      var targetPath = pathAndFileName;
      for (var i = 0; i < 3; i++)
      {
        // Restored on each attempt, because a failed attempt blanks pathAndFileName.
        pathAndFileName = targetPath;
        IFileTransfer ft = null;
        try
        {
          Log(MethodInfo.GetCurrentMethod().Name,
              "transferring " + pathAndFileName + " from " + _ConnectionString, LogLevel.Debug);
          ft = new FileTransfer(_Credentials) { BlockSize = _FileTransferBlockSize };
          var err = ft.Get(stackIp, pathAndFileName);

          if (err != null)
          {
            Log(MethodInfo.GetCurrentMethod().Name, "Retrieving file " + fileName + " from device" +
                " FAILED due to exception: " + err.ToString(), LogLevel.Warning);
            pathAndFileName = string.Empty;
          }
        }
        catch (Exception e)
        {
          Log(MethodInfo.GetCurrentMethod().Name,
              string.Format("Retrieving file {0} from device FAILED due to exception: {1}",
                            fileName, e), LogLevel.Warning);
          pathAndFileName = string.Empty;
        }
        finally
        {
          ft?.Dispose();
        }

        if (!string.IsNullOrEmpty(pathAndFileName))
        {
          break;
        }

        Log(MethodInfo.GetCurrentMethod().Name, "Retrying FTP...", LogLevel.Warning);
      }

      if (string.IsNullOrEmpty(pathAndFileName))
      {
        Log(MethodInfo.GetCurrentMethod().Name, "FTP for file " + fileName + " failed with three retries.", LogLevel.Error);
      }
      return pathAndFileName;
    }

    /// <summary>
    /// Joins the method names of the current call stack with ' | ', innermost first, for the debug
    /// log.
    /// </summary>
    private string GetStackFrame()
    {
      var retVal = string.Empty;
      var stackTrace = new StackTrace();
      var functionCalls = stackTrace.GetFrames();
      foreach (var frame in functionCalls)
      {
        retVal += frame.GetMethod().Name + " | ";
      }

      return retVal;
    }

    /// <summary>
    /// Matches on the runtime class name, so only these exact types qualify. Any other command
    /// yields an empty name, and TranferFileFromDevice then skips the transfer.
    /// </summary>
    private string GetFileNameCommand(IRCommand cmd)
    {
      switch (cmd.GetType().Name)
      {
        case "CFirmwareUpdate":
          return ((CFirmwareUpdate)cmd).BinaryFilename;
        case "CGetLiveValues":
          return ((CGetLiveValues)cmd).BinaryFilename;
        case "CGetLog":
          return ((CGetLog)cmd).BinaryFilename;
        case "CGetSystemFileCmd":
          return ((CGetSystemFileCmd)cmd).BinaryFilename;
        case "CSetSystemFileCmd":
          return ((CSetSystemFileCmd)cmd).BinaryFilename;
        case "CTransferFile":
          return ((CTransferFile)cmd).BinaryFilename;
        default:
          return string.Empty;
      }
    }

    /// <summary>
    /// Push step. It uploads the project file that the prep thread wrote, then the CSV tarball, to
    /// the stack. If either upload fails, ErrorSendingToDevice goes up and the state returns to
    /// Connected; on success the sequence advances to TellProjectUpload.
    /// </summary>
    private void TransferProjectFileToStack()
    {
      if(!_UseNewFileTransfer)
      {
        IFileTransfer ft = null;
        try
        {
          var stackIp = _ConnectionString.Split(new char[] { ':' })[0];
          // The path is rebuilt from the pushed name, so _ProjectFilePath now points at the local
          // pushed copy rather than a downloaded file.
          _ProjectFilePath = Path.Combine(_TempDirMgr.ConnectionDirName, _PushedProject.BinaryFilename);
          ft = new FileTransfer(_Credentials) { BlockSize = _FileTransferBlockSize };
          var err = ft.Put(stackIp, _ProjectFilePath);

          if (err != null)
          {
            Log(MethodInfo.GetCurrentMethod().Name, "Error transferring project file: " + err.ToString(), LogLevel.Error);
            CleanupOnFailure(ECommStatusValue.ErrorSendingToDevice,
                             EProgressEvents.ProgressStop,
                             new CSetSystemFileCmd(),
                             false);
          }
          else
          {
            err = ft.Put(stackIp, _CsvProjectTarball);

            if (err != null)
            {
              Log(MethodInfo.GetCurrentMethod().Name, "Error transferring csv tarball: " + err.ToString(), LogLevel.Error);
              CleanupOnFailure(ECommStatusValue.ErrorSendingToDevice,
                  EProgressEvents.ProgressStop,
                  new CSetSystemFileCmd(),
                  false);
            }
            else
            {
              ReportProgress(EProgressEvents.ProgressUpdate);
              CurrentState = GetNextTransitionState();
              DoWorkInCurrentState(null);
            }
          }
        }
        catch (Exception e)
        {
          Log(MethodInfo.GetCurrentMethod().Name,
              string.Format("Failed to transfer file {0} caused by {1}", Path.GetFileName(_ProjectFilePath), e), LogLevel.Error);
        }
        finally
        {
          ft?.Dispose();
        }
      }
    }

    /// <summary>
    /// Commit counterpart of TransferProjectFileToStack, using _PushedCommitProject's file name;
    /// success advances to TellCommitProjectUpload.
    /// </summary>
    private void TransferCommitProjectFileToStack()
    {
      if(!_UseNewFileTransfer)
      {
        IFileTransfer ft = null;

        try
        {
          var stackIp = _ConnectionString.Split(new char[] { ':' })[0];
          _ProjectFilePath = Path.Combine(_TempDirMgr.ConnectionDirName, _PushedCommitProject.BinaryFilename);
          ft = new FileTransfer(_Credentials) { BlockSize = _FileTransferBlockSize };
          var err = ft.Put(stackIp, _ProjectFilePath);
          if (err != null)
          {
            Log(MethodInfo.GetCurrentMethod().Name, "Error transferring project file: " + err.ToString(), LogLevel.Error);
            CleanupOnFailure(ECommStatusValue.ErrorSendingToDevice,
                             EProgressEvents.ProgressStop,
                             new CSetSystemFileCmd(),
                             false);
          }
          else
          {
            err = ft.Put(stackIp, _CsvProjectTarball);

            if (err != null)
            {
              Log(MethodInfo.GetCurrentMethod().Name, "Error transferring csv tarball: " + err.ToString(), LogLevel.Error);
              CleanupOnFailure(ECommStatusValue.ErrorSendingToDevice,
                  EProgressEvents.ProgressStop,
                  new CSetSystemFileCmd(),
                  false);
            }
            else
            {
              ReportProgress(EProgressEvents.ProgressUpdate);
              CurrentState = GetNextTransitionState();
              DoWorkInCurrentState(null);
            }
          }
        }
        catch (Exception e)
        {
          Log(MethodInfo.GetCurrentMethod().Name,
              string.Format("Failed to transfer file {0} caused by {1}", Path.GetFileName(_ProjectFilePath), e), LogLevel.Error);
        }
        finally
        {
          ft?.Dispose();
        }
      }
    }

    /// <summary>
    /// Translates one command into one or more EPA frames and sends them in order through the
    /// tunnel. It pauses _SendDuration ms whenever the previous frame went out less than that long
    /// ago. The last frame's status decides the outcome. Anything but Pending or Success, or a
    /// translation failure, sends ErrorSendingToDevice up, removes the reply list named by
    /// multipleResponsesToRemove and marks the command failed. With no converter nothing is sent
    /// and Success is returned.
    /// </summary>
    private ECommStatusValue TranslateAndSendCommand(ECommDataType dataType, string method, EPayloadType multipleResponsesToRemove, IRCommand robj)
    {
      var retVal = ECommStatusValue.Success;
      if (!(_Translator is null))
      {
        if (_Translator.ConvertToEPA(robj, out var dataOut, VTable))
        {
          foreach (var data in dataOut)
          {
            // A little hacky, but works for now. Super basic rate limiter.
            try
            {
              // Ticks are 100 ns, so dividing by 10000 gives milliseconds. For example, 30 ms
              // since the last send is under 50, so the thread sleeps a full 50 ms.
              if ((int)((DateTime.Now.Ticks - _LastCommandSendTicks) / 10000) < _SendDuration)
              {
                Log(MethodInfo.GetCurrentMethod().Name, string.Format("commands are too fast, sleeping for {0} ms", _SendDuration), LogLevel.Debug);
                Thread.Sleep(_SendDuration);
              }
            }
            catch
            {

            }
            // Each frame overwrites retVal, so only the last frame's status reaches the check
            // below.
            retVal = _Tunnel.SendCommand(dataType, data);
            _LastCommandSendTicks = DateTime.Now.Ticks;
          }

          if (retVal != ECommStatusValue.Pending && retVal != ECommStatusValue.Success)
          {
            Log(method,
                string.Format("Failed to send command {0}. Status {1}", robj.GetType().Name, retVal), LogLevel.Error);
            retVal = ECommStatusValue.ErrorSendingToDevice;
            SendDataUpStack(ECommStatusValue.ErrorSendingToDevice, ECommDataType.Command, robj);
            if (_MultipleCommandResponses.ContainsKey(multipleResponsesToRemove))
            {
              _MultipleCommandResponses.Remove(multipleResponsesToRemove);
            }
            if (robj != null)
            {
              robj.SuccessStatus = false;
            }
          }
          else if (robj != null)
          {
            robj.SuccessStatus = true;
          }
        }
        else
        {
          Log(method, "Failed to translate command " + robj.GetType().Name,
              LogLevel.Error);
          retVal = ECommStatusValue.ErrorSendingToDevice;
          SendDataUpStack(ECommStatusValue.ErrorSendingToDevice, ECommDataType.Command, robj);
          if (_MultipleCommandResponses.ContainsKey(multipleResponsesToRemove))
          {
            _MultipleCommandResponses.Remove(multipleResponsesToRemove);
          }
          if (robj != null)
          {
            robj.SuccessStatus = false;
          }
        }
      }
      return retVal;
    }

    /// <summary>
    /// Tunnel callback. It queues the bytes under the raw-data lock and ensures both worker threads
    /// are running, so parsing and handling happen on those threads.
    /// </summary>
    private void Tunnel_DataReceived(string connectionString, EDeviceType devType, ECommStatusValue status,
        ECommDataType dataType, byte[] data)
    {
      lock (_RawDataQLock)
      {
        _RawDataQueue.Enqueue(data);
      }
      StartQ();
    }

    /// <summary>
    /// Forwards the tunnel's disconnect message unchanged; the handler's state is not touched here.
    /// </summary>
    private void Tunnel_DeviceDisconnected(string message)
    {
      DeviceDisconnected_S?.Invoke(message);
    }

    /// <summary>
    /// Unpacks the device's log archive in the temp dir and sends every other file there up as its
    /// own CGetLog, named '[device]file', deleting each local copy after reading it. Any path
    /// containing 'tgz' is skipped, which keeps archives out. Because sent files are deleted, each
    /// call sends only the files its own archive added.
    /// </summary>
    private void UnzipAndSendLogs(CGetLog robj)
    {
      var result = HandlerUtils.DecompressTranslatedFiles(_TempDirMgr.ConnectionDirName, robj.BinaryFilename);

      if (result != CmnHandlerReturnCode.Success)
      {
        Log(MethodInfo.GetCurrentMethod().Name,
            string.Format("Unzip returned code: {0}",
                          result), LogLevel.Debug);
      }

      foreach (var filepath in Directory.GetFiles(_TempDirMgr.ConnectionDirName))
      {
        try
        {
          // hide the tar file from the gui
          if (!filepath.Contains(_TarballExtension))
          {
            var logFile = File.OpenRead(filepath);
            var logFileData = new byte[logFile.Length];
            logFile.Read(logFileData, 0, logFileData.Length);
            logFile.Close();
            File.Delete(filepath);
            var cGetLog = new CGetLog(robj)
            {
              SystemLogLength = (uint)logFileData.Length,
              SystemLog = logFileData,
              BinaryFilename = "[" + robj.Name + "]" + Path.GetFileName(filepath),
              UseFTP = !_UseNewFileTransfer
            };

            SendDataUpStack(ECommStatusValue.Success, ECommDataType.Command, cGetLog);
          }
        }
        catch (Exception e)
        {
          Log(MethodInfo.GetCurrentMethod().Name, string.Format("Could not rename {0} because: {1}", robj.BinaryFilename, e), LogLevel.Error);
        }
      }
    }

    /// <summary>
    /// Unpacks every archive in each device subfolder of the temp dir. It then renames each .txt
    /// file there to carry the tag found between the first '[' and ']' of the folder path. For
    /// example, 'x.txt' in '...\[A]live' becomes '[A]x.txt' in the same folder. Folders without
    /// brackets keep their file names.
    /// </summary>
    private void UnzipLiveValues()
    {
      foreach (var subdir in Directory.GetDirectories(_TempDirMgr.ConnectionDirName))
      {
        foreach (var tarball in Directory.GetFiles(subdir, _TarballSearchExtension))
        {
          var result = HandlerUtils.DecompressTranslatedFiles(subdir, tarball);

          if (result != CmnHandlerReturnCode.Success)
          {
            Log(MethodInfo.GetCurrentMethod().Name,
                string.Format("Unzip returned code: {0}",
                              result), LogLevel.Debug);
          }

          foreach (var file in Directory.GetFiles(subdir, _CsvSearchExtension))
          {
            var newFile = string.Empty;

            try
            {
              var dirName = Path.GetDirectoryName(file);
              var fileName = Path.GetFileName(file);
              var indexRangeStart = dirName.IndexOf('[') + 1;
              var indexRangeStop = dirName.IndexOf(']');

              if (indexRangeStart > 0 && indexRangeStop != -1)
              {
                var range = dirName.Substring(indexRangeStart, indexRangeStop - indexRangeStart);
                newFile = dirName + "\\[" + range + "]" + fileName;
                // An existing target is deleted first, since File.Move fails when the destination
                // exists.
                if (File.Exists(newFile))
                {
                  File.Delete(newFile);
                }
                File.Move(file, newFile);
              }
            }
            catch (Exception e)
            {
              Log(MethodInfo.GetCurrentMethod().Name,
                  string.Format("Could not rename {0} to {1} because: {2}", file, newFile, e), LogLevel.Error);
            }
          }
        }
      }
    }

    /// <summary>
    /// Renames VTable devices and their PLinks from the pushed project's Kernel. Huddle and
    /// Dialog360 devices take the first entry of their props list, and other devices take the props
    /// entry with the same serial number. Each PLink type has its own lookup; types listed without
    /// one keep their names, and unknown types are logged.
    /// </summary>
    private void UpdateVTableNames()
    {
      foreach (var dev in VTable.VTableDevice)
      {
        if (dev.DeviceType == (uint)EDataType.Huddle)
        {
          dev.Name = _PushedProject.Kernel.HuddleDeviceProps[0].Name;
        }
        else if (dev.DeviceType == (uint)EDataType.Dialog360)
        {
          dev.Name = _PushedProject.Kernel.Dialog360DeviceProps[0].Name;
        }
        else
        {
          foreach (var timpDeviceProps in _PushedProject.Kernel.TimpDevicePropObjs)
          {
            if (dev.SerialNumber == timpDeviceProps.SerialNumber)
            {
              dev.Name = timpDeviceProps.Name;
              break;
            }
          }
        }

        foreach (var vPlink in dev.VTablePlink)
        {
          switch ((EDataType)vPlink.Type)
          {
            // D20 Devices are controlled by firmware through the FW handler
            case EDataType.D20:
            case EDataType.CCIDExpanderCipherTouchBFM:
            case EDataType.CCIDExpanderCTBFMAudio:
            case EDataType.CCIDExpanderCT2BFMAudio:
            case EDataType.CCIDExpanderCTHAudio:
            case EDataType.CCIDExpanderDialog360Audio:
              break;
            case EDataType.CCIDExpanderCSC2BFM:
              UpdateVTablePlinkBFM(vPlink);
              break;
            case EDataType.CCIDExpanderBluetooth:
              UpdateVTablePlinkBTDevProps(vPlink);
              break;
            case EDataType.CCIDExpanderBluetoothReceive:
              UpdateVTablePlinkBTRx(vPlink);
              break;
            case EDataType.CCIDExpanderBluetoothTransmit:
              UpdateVTablePlinkBTTx(vPlink);
              break;
            case EDataType.CCIDExpanderGPIO:
              UpdateVTablePlinkGPIODevProps(vPlink);
              break;
            case EDataType.CCIDExpanderUSB:
              UpdateVTablePlinkUSBExpDevProps(vPlink);
              break;
            case EDataType.CCIDExpanderCT2BFM:
              UpdateVTablePlinkCT2BFM(vPlink);
              break;
            case EDataType.CCIDExpanderCTBFM:
              UpdateVTablePlinkCTBFM(vPlink);
              break;
            case EDataType.CCIDExpanderCSC2BFMIO:
              UpdateVTablePlinkCTHBFM(vPlink);
              break;
            case EDataType.CCIDExpanderCipherTouchSpeaker:
              UpdateVTablePlinkCTHSpk(vPlink);
              break;
            case EDataType.CCIDExpanderCTSpeaker:
              UpdateVTablePlinkCTSpk(vPlink);
              break;
            case EDataType.CCIDExpanderCT2Speaker:
              UpdateVTablePlinkCT2Spk(vPlink);
              break;
            case EDataType.CCIDExpanderHudleUsbAudio:
              UpdateVTablePlinkSoundReinforcement(vPlink);
              break;
            case EDataType.CCIDExpanderD20Mic:
              UpdateVTablePlinkD20DevProps(vPlink);
              break;
            case EDataType.CCIDExpanderD20Speaker:
              UpdateVTablePlinkD20Mic(vPlink);
              break;
            case EDataType.CCIDExpanderCT2GPIO:
              UpdateVTablePlinkGPIO(vPlink);
              break;
            case EDataType.CCIDExpanderHudleBFM:
              UpdateVTablePlinkUSBRx(vPlink);
              break;
            case EDataType.CCIDExpanderCipherTouchHBFM:
              UpdateVTablePlinkUSBTx(vPlink);
              break;
            case EDataType.CCIDExpanderDialog360Mic:
              UpdateVTablePlinkDialog360Mic(vPlink);
              break;
            case EDataType.CCIDExpanderDialog360Speaker:
              UpdateVTablePlinkDialog360Spk(vPlink);
              break;
            default:
              Log(MethodInfo.GetCurrentMethod().Name,
                  string.Format("{0} not implemented", (EDataType)vPlink.Type), LogLevel.Error);
              break;
          }
        }
      }
    }

    /// <summary>
    /// Finds the beamforming device with the PLink's serial number. In the first physical room's
    /// subrooms, it then finds the first mic whose first two location nodes match that device and
    /// whose third node's ObjectID equals the PLink ID's last two decimal digits, and uses its
    /// channel name. For example, ID 1203 gives 3. The ID needs at least two digits.
    /// </summary>
    private void UpdateVTablePlinkBFM(CVTablePlink plink)
    {
      CLocationID locationID = null;
      foreach (var bfm in _PushedProject.Kernel.BeamForm2DeviceProps)
      {
        if (bfm.SerialNumber == plink.SerialNumber)
        {
          locationID = bfm.LocationID;
          break;
        }
      }

      if (locationID == null)
      {
        return;
      }

      foreach (var room in _PushedProject.Kernel.PhysicalRooms[0].Subrooms)
      {
        foreach (var audioConfig in room.AudioConfigurations)
        {
          foreach (var mic in audioConfig.BeamFormingMicrophones)
          {
            if (mic.LocationID.IDNode[0].Equals(locationID.IDNode[0]) &&
                mic.LocationID.IDNode[1].Equals(locationID.IDNode[1]))
            {
              var plinkId = Convert.ToInt32(plink.ID.ToString().Substring(plink.ID.ToString().Length - 2));

              if (mic.LocationID.IDNode[2].ObjectID == plinkId)
              {
                plink.Name = mic.ChannelName;
                return;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Direct rename from the Bluetooth device props with the same serial number; the first match
    /// wins, and with no match the name is kept.
    /// </summary>
    private void UpdateVTablePlinkBTDevProps(CVTablePlink plink)
    {
      foreach (var devProps in _PushedProject.Kernel.BluetoothDeviceProps)
      {
        if (devProps.SerialNumber == plink.SerialNumber)
        {
          plink.Name = devProps.Name;
          return;
        }
      }
    }

    /// <summary>
    /// Same location match as UpdateVTablePlinkBFM, using the Bluetooth device with this serial and
    /// its receive channels.
    /// </summary>
    private void UpdateVTablePlinkBTRx(CVTablePlink plink)
    {
      CLocationID locationID = null;
      foreach (var devProps in _PushedProject.Kernel.BluetoothDeviceProps)
      {
        if (devProps.SerialNumber == plink.SerialNumber)
        {
          locationID = devProps.LocationID;
          break;
        }
      }

      if (locationID == null)
      {
        return;
      }

      foreach (var room in _PushedProject.Kernel.PhysicalRooms[0].Subrooms)
      {
        foreach (var audioConfig in room.AudioConfigurations)
        {
          foreach (var btRx in audioConfig.BluetoothReceives)
          {
            if (btRx.LocationID.IDNode[0].Equals(locationID.IDNode[0]) &&
                btRx.LocationID.IDNode[1].Equals(locationID.IDNode[1]))
            {
              var plinkId = Convert.ToInt32(plink.ID.ToString().Substring(plink.ID.ToString().Length - 2));

              if (btRx.LocationID.IDNode[2].ObjectID == plinkId)
              {
                plink.Name = btRx.ChannelName;
                return;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Same location match, using the Bluetooth device with this serial and its transmit channels.
    /// </summary>
    private void UpdateVTablePlinkBTTx(CVTablePlink plink)
    {
      CLocationID locationID = null;
      foreach (var devProps in _PushedProject.Kernel.BluetoothDeviceProps)
      {
        if (devProps.SerialNumber == plink.SerialNumber)
        {
          locationID = devProps.LocationID;
          break;
        }
      }

      if (locationID == null)
      {
        return;
      }

      foreach (var room in _PushedProject.Kernel.PhysicalRooms[0].Subrooms)
      {
        foreach (var audioConfig in room.AudioConfigurations)
        {
          foreach (var btTx in audioConfig.BluetoothTransmits)
          {
            if (btTx.LocationID.IDNode[0].Equals(locationID.IDNode[0]) &&
                btTx.LocationID.IDNode[1].Equals(locationID.IDNode[1]))
            {
              var plinkId = Convert.ToInt32(plink.ID.ToString().Substring(plink.ID.ToString().Length - 2));

              if (btTx.LocationID.IDNode[2].ObjectID == plinkId)
              {
                plink.Name = btTx.ChannelName;
                return;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Direct rename from the GPIO expander props with the same serial number.
    /// </summary>
    private void UpdateVTablePlinkGPIODevProps(CVTablePlink plink)
    {
      foreach (var mdl in _PushedProject.Kernel.CP2GPIOExpanderDevicePropsArray)
      {
        if (mdl.SerialNumber == plink.SerialNumber)
        {
          plink.Name = mdl.Name;
          return;
        }
      }
    }

    /// <summary>
    /// Direct rename from the USB expander props with the same serial number.
    /// </summary>
    private void UpdateVTablePlinkUSBExpDevProps(CVTablePlink plink)
    {
      foreach (var mdl in _PushedProject.Kernel.CP2USBExpanderDevicePropsArray)
      {
        if (mdl.SerialNumber == plink.SerialNumber)
        {
          plink.Name = mdl.Name;
          return;
        }
      }
    }

    /// <summary>
    /// Same location match, using the CT2 device with this serial and the CT2 beamforming
    /// microphones.
    /// </summary>
    private void UpdateVTablePlinkCT2BFM(CVTablePlink plink)
    {
      CLocationID locID = null;
      foreach (var bfm in _PushedProject.Kernel.CT2DeviceProps)
      {
        if (bfm.SerialNumber == plink.SerialNumber)
        {
          locID = bfm.LocationID;
          break;
        }
      }

      if (locID == null)
      {
        return;
      }

      foreach (var room in _PushedProject.Kernel.PhysicalRooms[0].Subrooms)
      {
        foreach (var audioConfig in room.AudioConfigurations)
        {
          foreach (var mic in audioConfig.CT2BeamFormingMicrophone)
          {
            if (mic.LocationID.IDNode[0].Equals(locID.IDNode[0]) &&
                mic.LocationID.IDNode[1].Equals(locID.IDNode[1]))
            {
              var plinkId = Convert.ToInt32(plink.ID.ToString().Substring(plink.ID.ToString().Length - 2));

              if (mic.LocationID.IDNode[2].ObjectID == plinkId)
              {
                plink.Name = mic.ChannelName;
                return;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Same location match, using the Dialog360 mic props with this serial and the Dialog360
    /// microphones.
    /// </summary>
    private void UpdateVTablePlinkDialog360Mic(CVTablePlink plink)
    {
      CLocationID locID = null;
      foreach (var mic in _PushedProject.Kernel.Dialog360MicDeviceProps)
      {
        if (mic.SerialNumber == plink.SerialNumber)
        {
          locID = mic.LocationID;
          break;
        }
      }

      if (locID == null)
      {
        return;
      }

      foreach (var room in _PushedProject.Kernel.PhysicalRooms[0].Subrooms)
      {
        foreach (var audioConfig in room.AudioConfigurations)
        {
          foreach (var mic in audioConfig.Dialog360Microphone)
          {
            if (mic.LocationID.IDNode[0].Equals(locID.IDNode[0]) &&
                mic.LocationID.IDNode[1].Equals(locID.IDNode[1]))
            {
              var plinkId = Convert.ToInt32(plink.ID.ToString().Substring(plink.ID.ToString().Length - 2));

              if (mic.LocationID.IDNode[2].ObjectID == plinkId)
              {
                plink.Name = mic.ChannelName;
                return;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Same location match, using the CT beamforming device props and the CT beamforming
    /// microphones.
    /// </summary>
    private void UpdateVTablePlinkCTBFM(CVTablePlink plink)
    {
      CLocationID locationID = null;
      foreach (var bfm in _PushedProject.Kernel.CTBeamForm2DeviceProps)
      {
        if (bfm.SerialNumber == plink.SerialNumber)
        {
          locationID = bfm.LocationID;
          break;
        }
      }

      if (locationID == null)
      {
        return;
      }

      foreach (var room in _PushedProject.Kernel.PhysicalRooms[0].Subrooms)
      {
        foreach (var audioConfig in room.AudioConfigurations)
        {
          foreach (var mic in audioConfig.CTBeamformingMicrophones)
          {
            if (mic.LocationID.IDNode[0].Equals(locationID.IDNode[0]) &&
                mic.LocationID.IDNode[1].Equals(locationID.IDNode[1]))
            {
              var plinkId = Convert.ToInt32(plink.ID.ToString().Substring(plink.ID.ToString().Length - 2));

              if (mic.LocationID.IDNode[2].ObjectID == plinkId)
              {
                plink.Name = mic.ChannelName;
                return;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Same location match, using the CTH beamforming device props and the CTH beamforming
    /// microphones.
    /// </summary>
    private void UpdateVTablePlinkCTHBFM(CVTablePlink plink)
    {
      CLocationID locationID = null;
      foreach (var bfm in _PushedProject.Kernel.CTHBeamForm2DeviceProps)
      {
        if (bfm.SerialNumber == plink.SerialNumber)
        {
          locationID = bfm.LocationID;
          break;
        }
      }

      if (locationID == null)
      {
        return;
      }

      foreach (var room in _PushedProject.Kernel.PhysicalRooms[0].Subrooms)
      {
        foreach (var audioConfig in room.AudioConfigurations)
        {
          foreach (var mic in audioConfig.CTHBeamformingMicrophones)
          {
            if (mic.LocationID.IDNode[0].Equals(locationID.IDNode[0]) &&
                mic.LocationID.IDNode[1].Equals(locationID.IDNode[1]))
            {
              var plinkId = Convert.ToInt32(plink.ID.ToString().Substring(plink.ID.ToString().Length - 2));

              if (mic.LocationID.IDNode[2].ObjectID == plinkId)
              {
                plink.Name = mic.ChannelName;
                return;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Same location match, using the CTH beamforming device props with this serial and the CTH
    /// speaker outputs.
    /// </summary>
    private void UpdateVTablePlinkCTHSpk(CVTablePlink plink)
    {
      CLocationID locationID = null;
      foreach (var bfm in _PushedProject.Kernel.CTHBeamForm2DeviceProps)
      {
        if (bfm.SerialNumber == plink.SerialNumber)
        {
          locationID = bfm.LocationID;
          break;
        }
      }

      if (locationID == null)
      {
        return;
      }

      foreach (var room in _PushedProject.Kernel.PhysicalRooms[0].Subrooms)
      {
        foreach (var audioConfig in room.AudioConfigurations)
        {
          foreach (var spk in audioConfig.CTHSpeakerOutput)
          {
            if (spk.LocationID.IDNode[0].Equals(locationID.IDNode[0]) &&
                spk.LocationID.IDNode[1].Equals(locationID.IDNode[1]))
            {
              var plinkId = Convert.ToInt32(plink.ID.ToString().Substring(plink.ID.ToString().Length - 2));

              if (spk.LocationID.IDNode[2].ObjectID == plinkId)
              {
                plink.Name = spk.ChannelName;
                return;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Same location match, using the CT beamforming device props with this serial and the CT
    /// speaker outputs.
    /// </summary>
    private void UpdateVTablePlinkCTSpk(CVTablePlink plink)
    {
      CLocationID locationID = null;
      foreach (var bfm in _PushedProject.Kernel.CTBeamForm2DeviceProps)
      {
        if (bfm.SerialNumber == plink.SerialNumber)
        {
          locationID = bfm.LocationID;
          break;
        }
      }

      if (locationID == null)
      {
        return;
      }

      foreach (var room in _PushedProject.Kernel.PhysicalRooms[0].Subrooms)
      {
        foreach (var audioConfig in room.AudioConfigurations)
        {
          foreach (var spk in audioConfig.CTSpeakerOutput)
          {
            if (spk.LocationID.IDNode[0].Equals(locationID.IDNode[0]) &&
                spk.LocationID.IDNode[1].Equals(locationID.IDNode[1]))
            {
              var plinkId = Convert.ToInt32(plink.ID.ToString().Substring(plink.ID.ToString().Length - 2));

              if (spk.LocationID.IDNode[2].ObjectID == plinkId)
              {
                plink.Name = spk.ChannelName;
                return;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Same location match, using the CT2 device with this serial and the CT2 speaker outputs.
    /// </summary>
    private void UpdateVTablePlinkCT2Spk(CVTablePlink plink)
    {
      CLocationID locationID = null;
      foreach (var bfm in _PushedProject.Kernel.CT2DeviceProps)
      {
        if (bfm.SerialNumber == plink.SerialNumber)
        {
          locationID = bfm.LocationID;
          break;
        }
      }

      if (locationID == null)
      {
        return;
      }

      foreach (var room in _PushedProject.Kernel.PhysicalRooms[0].Subrooms)
      {
        foreach (var audioConfig in room.AudioConfigurations)
        {
          foreach (var spk in audioConfig.CT2SpeakerOutput)
          {
            if (spk.LocationID.IDNode[0].Equals(locationID.IDNode[0]) &&
                spk.LocationID.IDNode[1].Equals(locationID.IDNode[1]))
            {
              var plinkId = Convert.ToInt32(plink.ID.ToString().Substring(plink.ID.ToString().Length - 2));

              if (spk.LocationID.IDNode[2].ObjectID == plinkId)
              {
                plink.Name = spk.ChannelName;
                return;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Same location match, using the Dialog360 mic props with this serial and the Dialog360
    /// speaker outputs.
    /// </summary>
    private void UpdateVTablePlinkDialog360Spk(CVTablePlink plink)
    {
      CLocationID locID = null;
      foreach (var spkr in _PushedProject.Kernel.Dialog360MicDeviceProps)
      {
        if (spkr.SerialNumber == plink.SerialNumber)
        {
          locID = spkr.LocationID;
          break;
        }
      }

      if (locID == null)
      {
        return;
      }

      foreach (var room in _PushedProject.Kernel.PhysicalRooms[0].Subrooms)
      {
        foreach (var audioConfig in room.AudioConfigurations)
        {
          foreach (var spkr in audioConfig.Dialog360SpeakerOutput)
          {
            if (spkr.LocationID.IDNode[0].Equals(locID.IDNode[0]) &&
                spkr.LocationID.IDNode[1].Equals(locID.IDNode[1]))
            {
              var plinkId = Convert.ToInt32(plink.ID.ToString().Substring(plink.ID.ToString().Length - 2));

              if (spkr.LocationID.IDNode[2].ObjectID == plinkId)
              {
                plink.Name = spkr.ChannelName;
                return;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Same location match, using the CT2 device with this serial and the voice-lift channels.
    /// </summary>
    private void UpdateVTablePlinkSoundReinforcement(CVTablePlink plink)
    {
      CLocationID locationID = null;
      foreach (var bfm in _PushedProject.Kernel.CT2DeviceProps)
      {
        if (bfm.SerialNumber == plink.SerialNumber)
        {
          locationID = bfm.LocationID;
          break;
        }
      }

      if (locationID == null)
      {
        return;
      }

      foreach (var room in _PushedProject.Kernel.PhysicalRooms[0].Subrooms)
      {
        foreach (var audioConfig in room.AudioConfigurations)
        {
          foreach (var retAudio in audioConfig.VoiceLifts)
          {
            if (retAudio.LocationID.IDNode[0].Equals(locationID.IDNode[0]) &&
                retAudio.LocationID.IDNode[1].Equals(locationID.IDNode[1]))
            {
              var plinkId = Convert.ToInt32(plink.ID.ToString().Substring(plink.ID.ToString().Length - 2));

              if (retAudio.LocationID.IDNode[2].ObjectID == plinkId)
              {
                plink.Name = retAudio.ChannelName;
                return;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Direct rename from the Dialog20 props with the same serial number.
    /// </summary>
    private void UpdateVTablePlinkD20DevProps(CVTablePlink plink)
    {
      foreach (var d20 in _PushedProject.Kernel.Dialog20DevicePropsArray)
      {
        if (d20.SerialNumber == plink.SerialNumber)
        {
          plink.Name = d20.Name;
          return;
        }
      }
    }

    /// <summary>
    /// Same location match, using the Dialog20 device with this serial and the dialog microphones.
    /// </summary>
    private void UpdateVTablePlinkD20Mic(CVTablePlink plink)
    {
      CLocationID locationID = null;
      foreach (var d20 in _PushedProject.Kernel.Dialog20DevicePropsArray)
      {
        if (d20.SerialNumber == plink.SerialNumber)
        {
          locationID = d20.LocationID;
          break;
        }
      }

      if (locationID == null)
      {
        return;
      }

      foreach (var room in _PushedProject.Kernel.PhysicalRooms[0].Subrooms)
      {
        foreach (var audioConfig in room.AudioConfigurations)
        {
          foreach (var mic in audioConfig.DialogMicrophones)
          {
            if (mic.LocationID.IDNode[0].Equals(locationID.IDNode[0]) &&
                mic.LocationID.IDNode[1].Equals(locationID.IDNode[1]))
            {
              var plinkId = Convert.ToInt32(plink.ID.ToString().Substring(plink.ID.ToString().Length - 2));

              if (mic.LocationID.IDNode[2].ObjectID == plinkId)
              {
                plink.Name = mic.ChannelName;
                return;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Location match like the others, but over the Kernel's GPIO pin list rather than room audio
    /// configurations, taking the pin's name.
    /// </summary>
    private void UpdateVTablePlinkGPIO(CVTablePlink plink)
    {
      CLocationID locationID = null;
      foreach (var mdl in _PushedProject.Kernel.CP2GPIOExpanderDevicePropsArray)
      {
        if (mdl.SerialNumber == plink.SerialNumber)
        {
          locationID = mdl.LocationID;
          break;
        }
      }

      if (locationID == null)
      {
        return;
      }

      foreach (var gpioPin in _PushedProject.Kernel.GPIOPins)
      {
        if (gpioPin.LocationID.IDNode[0].Equals(locationID.IDNode[0]) &&
            gpioPin.LocationID.IDNode[1].Equals(locationID.IDNode[1]))
        {
          var plinkId = Convert.ToInt32(plink.ID.ToString().Substring(plink.ID.ToString().Length - 2));

          if (gpioPin.LocationID.IDNode[2].ObjectID == plinkId)
          {
            plink.Name = gpioPin.Name;
            return;
          }
        }
      }
    }

    /// <summary>
    /// Same location match, using the USB expander with this serial and the USB receive channels.
    /// </summary>
    private void UpdateVTablePlinkUSBRx(CVTablePlink plink)
    {
      CLocationID locationID = null;
      foreach (var mdl in _PushedProject.Kernel.CP2USBExpanderDevicePropsArray)
      {
        if (mdl.SerialNumber == plink.SerialNumber)
        {
          locationID = mdl.LocationID;
          break;
        }
      }

      if (locationID == null)
      {
        return;
      }

      foreach (var room in _PushedProject.Kernel.PhysicalRooms[0].Subrooms)
      {
        foreach (var audioConfig in room.AudioConfigurations)
        {
          foreach (var usbRx in audioConfig.UsbReceiveExps)
          {
            if (usbRx.LocationID.IDNode[0].Equals(locationID.IDNode[0]) &&
                usbRx.LocationID.IDNode[1].Equals(locationID.IDNode[1]))
            {
              var plinkId = Convert.ToInt32(plink.ID.ToString().Substring(plink.ID.ToString().Length - 2));

              if (usbRx.LocationID.IDNode[2].ObjectID == plinkId)
              {
                plink.Name = usbRx.ChannelName;
                return;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Same location match, using the USB expander with this serial and the USB transmit channels.
    /// </summary>
    private void UpdateVTablePlinkUSBTx(CVTablePlink plink)
    {
      CLocationID locationID = null;
      foreach (var mdl in _PushedProject.Kernel.CP2USBExpanderDevicePropsArray)
      {
        if (mdl.SerialNumber == plink.SerialNumber)
        {
          locationID = mdl.LocationID;
          break;
        }
      }

      if (locationID == null)
      {
        return;
      }

      foreach (var room in _PushedProject.Kernel.PhysicalRooms[0].Subrooms)
      {
        foreach (var audioConfig in room.AudioConfigurations)
        {
          foreach (var usbTx in audioConfig.UsbTransmitExps)
          {
            if (usbTx.LocationID.IDNode[0].Equals(locationID.IDNode[0]) &&
                usbTx.LocationID.IDNode[1].Equals(locationID.IDNode[1]))
            {
              var plinkId = Convert.ToInt32(plink.ID.ToString().Substring(plink.ID.ToString().Length - 2));

              if (usbTx.LocationID.IDNode[2].ObjectID == plinkId)
              {
                plink.Name = usbTx.ChannelName;
                return;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// When run, moves straight on to the next firmware step and runs it.
    /// </summary>
    private void WaitForFirmwareToFinish()
    {
      CurrentState = GetNextTransitionState();
      DoWorkInCurrentState(null);
    }
  }
}
