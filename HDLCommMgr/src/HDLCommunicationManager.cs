/*
 * Manages one connection to an HDL stack through an EPADeviceHandler data tunnel. It connects and
 * logs in, pushes and pulls the SDF system file, and sends commands, then hands the replies out to
 * events and to ID-keyed subscription lists. Outgoing commands either go straight to the tunnel on
 * the WPF dispatcher thread or, for some payload types, into a priority queue that a dedicated
 * thread drains at one packet per 200 ms. Incoming CSETVALUE packets are paced the same way
 * through a second queue and thread, while every other reply is processed on the dispatcher as it
 * arrives. Connect leaves _connectionPending set; the stack's CSETVALUEVALIDATOR reply completes
 * the login, raises StackConnectEvt and usually requests the SDF, whose reply sets HasSolution on
 * the session info. ShutDown ends use of the instance: it disconnects, detaches and disposes the
 * tunnel, and stops both queue threads.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Windows;
using BrilaTor;
using Common;
using Common.Dialogs;
using Common.Helpers;
using Common.Interfaces;
using EPADeviceHandler;
using FileUpConvert;
using HDLCommMgr.Interfaces;
using HDLCommMgr.Properties;
using MeterMgr.Interfaces;
using RmrProtocol_V10;
using RoomRSmartQ;
using Slf;
using static RmrProtocol_V10.Constants;
using HDLDeviceType = RmrProtocol_V10.Constants.EDataType;

namespace HDLCommMgr
{
  /// <summary>
  /// Implements IProgress&lt;uint&gt; so the tunnel can report transfer progress through Report.
  /// Implements ICommunicationManager partly through explicit members that turn raw packets into
  /// decoded commands for model-side subscribers.
  /// </summary>
  public class HDLCommunicationManager : IProgress<uint>, ICommunicationManager, IMeterManager, IHDLRequestExternalDeviceNamespace, IRFScanDataProvider, IReceiveStackNetworkInfo
  {
    #region internal classes
    /// <summary>
    /// Pairs a subscription ID with its handler. Handlers are stored as plain Delegate and called
    /// with DynamicInvoke, so the compiler does not check the arguments. The values passed at each
    /// call site must match the handler's parameter list at run time, or the call throws.
    /// </summary>
    internal class Subscription
    {
      public uint SubscriptionID;
      public Delegate SubscriptionDelegate;

      public Subscription(uint subscriptionID, Delegate subscriptionDelegate)
      {
        SubscriptionID = subscriptionID;
        SubscriptionDelegate = subscriptionDelegate;
      }
    }

    /// <summary>
    /// Third argument of StackConnectEvt. noError goes with a successful login, and
    /// authenticationError with a CConnect reply whose SuccessStatus is false. unableToConnectError
    /// goes with a tunnel FAILURE status seen by ProcessSystemUpdateMessage.
    /// </summary>
    public enum ConnectionErrorType
    {
      noError,
      unableToConnectError,
      authenticationError
    }

    /// <summary>
    /// Selects the list that SubscribeToIncomingCommands adds to. GetStackDateTime has no case
    /// there, so subscribing with it returns false; date-time handlers use
    /// SubscribeToStackDateTime. The ICommunicationManager members cast the model's enum to this
    /// one by number, so the member values must line up.
    /// </summary>
    public enum CommandSubscriptionType
    {
      SetValue_Matrix,
      GetlogFile,
      FirmwareUpdate,
      GetStackDateTime
    }
    #endregion

    #region fields
    /// <summary>
    /// Milliseconds each queue thread sleeps after handing one packet to the dispatcher. This caps
    /// each queue at about five packets per second (1000 / 200).
    /// </summary>
    private const int OUTGOING_QUEUE_RATE = 200;
    private const int INCOMING_QUEUE_RATE = 200;
    /// <summary>
    /// Counter the Subscribe methods take IDs from, shared by all subscription lists; the first ID
    /// handed out is 5000.
    /// </summary>
    private uint _nextSubscriptionID = 5000;
    private IDataTunnelExtension _dataTunnel;
    private IDiscoveryDeviceInfo _deviceInfo;
    /// <summary>
    /// Set by Connect when the tunnel answers CONNECT_REQUESTED. The CSETVALUEVALIDATOR case acts
    /// on a login reply only while this is true.
    /// </summary>
    private bool _connectionPending;
    private List<Subscription> _commandSetValueMatrixSubList;
    private List<Subscription> _incomingFilesSubList;
    private List<Subscription> _incomingLogFileSubList;
    private List<Subscription> _progressSubList;
    private List<Subscription> _firmwareSubList;
    private List<Subscription> _stackDateTimeSubList;
    private List<Subscription> _danteChannelNamesSubList;
    private Dictionary<UInt32, List<Subscription>> _paritionActivSubDictionary;
    private Dictionary<UInt32, List<Subscription>> _audioConfigActivSubDictionary;
    /// <summary>
    /// Set in the successful login path. Cleared by Disconnect and by the tunnel's disconnect
    /// callback; IsConnected reports it.
    /// </summary>
    private bool _isConnected;
    /// <summary>
    /// PushSDF keeps the arguments of the current push here until the stack's CSETSYSTEMFILECMD
    /// reply. That reply hands them to FileUploadStatus and then clears the byte array.
    /// </summary>
    private byte[] _pushedSDFByteArray;
    private bool _stackResetOnSuccessfulPushRequired;
    private CHuddleDeviceProps[] _stackOldHuddleDeviceProps;
    private CHuddleDeviceProps[] _stackNewHuddleDeviceProps;
    /// <summary>
    /// Passed to file subscribers along with the next pulled SDF. PullSDFRequest sets it; the SDF
    /// reply, Disconnect and the tunnel disconnect callback put it back to true.
    /// </summary>
    private bool _pullToLoad = true;
    private HDLSessionInfo _sessionInfo;
    /// <summary>
    /// Name of device 0 in the last pulled SDF that needed no conversion; ActivateConfig sends it
    /// as a run command.
    /// </summary>
    private string _savedSDFDevice0Name;
    /// <summary>
    /// Holds CSETVALUE packets between the receive callback and the incoming thread.
    /// </summary>
    private RoomRSmartQueue _incomingQueue;
    /// <summary>
    /// Holds the payload types SendCommandToStack routes through the outgoing thread.
    /// </summary>
    private RoomRSmartQueue _outgoingQueue;
    private Thread _outgoingThread;
    private Thread _incomingThread;
    /// <summary>
    /// Both queue threads poll this once per loop. Only ShutDown sets it and nothing clears it, so
    /// the threads do not restart on this instance.
    /// </summary>
    private bool _quitThreads;
    /// <summary>
    /// Set when a reset, SDF push or version command goes out through SendCommandToStack. The next
    /// tunnel disconnect is then reported to StackDisconnectEvt with true; HandleDisconnectEvent
    /// clears it afterwards.
    /// </summary>
    private bool _rebooting;
    private MeterMgr.MeterManager _meterMgr;
    #endregion

    #region events

    public delegate void ConnectionEventDelegate(bool connectionSuccessful, IDiscoveryDeviceInfo deviceInfo, ConnectionErrorType connError);

    /// <summary>
    /// Posted to the dispatcher with BeginInvoke from three places: the login success path, the
    /// login rejection path and ProcessSystemUpdateMessage on a tunnel FAILURE.
    /// </summary>
    public event ConnectionEventDelegate StackConnectEvt;

    public delegate void LiveValuesFilesReceivedDelegate(bool stackHasLiveValuesFiles);

    /// <summary>
    /// Raised with the SuccessStatus of a CLIVEVALUES reply, once that reply parses.
    /// </summary>
    public event RmrProtocol_V10.LiveValuesFilesReceivedDelegate LiveValuesFilesReceivedEvt;

    public delegate void DisconnectEventDelegate(bool userInitiated);

    /// <summary>
    /// The bool means different things by source: Disconnect passes its userInitiated flag, while
    /// HandleDisconnectEvent passes whether a reset, push or version command preceded the drop.
    /// </summary>
    public event RmrProtocol_V10.DisconnectEventDelegate StackDisconnectEvt;

    public delegate void DisconnectDelegate();

    public delegate void FileUploadStatusEvt(string fileName, bool successfulUpload, byte[] pushedKernelByteArray, bool stackResetOnSuccessRequired, CHuddleDeviceProps[] stackOldHuddleDeviceProps, CHuddleDeviceProps[] stackNewHuddleDeviceProp);

    /// <summary>
    /// Raised synchronously on the dispatcher by the CSETSYSTEMFILECMD case, carrying the arguments
    /// PushSDF stored for the pending push.
    /// </summary>
    public event FileUploadStatusEvt FileUploadStatus;

    public delegate void ProgressEvent(uint progress);

    /// <summary>
    /// Raised only by SendReportProgress, synchronously on the caller's thread. It is separate from
    /// the progress subscriptions that Report feeds.
    /// </summary>
    public event ProgressEvent ReportProgress;

    public delegate void ConnectionWithoutSDF();

    /// <summary>
    /// Raised synchronously when a pulled system file has length zero, right after HasSolution is
    /// set false.
    /// </summary>
    public event ConnectionWithoutSDF ConnectionWithoutSDFEvent;

    public delegate void LiveValuesFileArrival(IEnumerable<C1Packet.SPacket> liveValue, LiveValuesType liveValuesType);

    /// <summary>
    /// Receives the tunnel's raw live-value packets for every batch that is not DanteNameLabels;
    /// DanteNameLabelsEvent gets the others.
    /// </summary>
    public event LiveValuesFileArrival LiveValuesFileEvent;

    public delegate void DanteNameLabelsFileArrival(IEnumerable<C1Packet.SPacket> liveValue, LiveValuesType liveValuesType);

    public event DanteNameLabelsFileArrival DanteNameLabelsEvent;

    public delegate void RunCommandArrived(CRunCommand cRunCommand);

    /// <summary>
    /// Fed by the CRUNCOMMAND case and also by the model's subscribers, which
    /// ICommunicationManager.RunCommandArrivedEvent adds here.
    /// </summary>
    public event RunCommandArrived RunCommandArrivedEvent;

    /// <summary>
    /// A communication test's answer; HDL's units hold no communication test settings (only the
    /// TIMP devices' props do), so none comes.
    /// </summary>
    public event CommunicationTestDelegate CommunicationTestEvent;

    public event System.ComponentModel.PropertyChangedEventHandler SessionInfoPropertyChanged;

    public delegate void DividerChangedEventDelegate(CDividerStateChange stateChange);

    /// <summary>
    /// Posted with the decoded CDividerStateChange when a divider state packet arrives.
    /// </summary>
    public event RmrProtocol_V10.DividerChangedEventDelegate DividerChangedEvent;

    public delegate void PresetChangedDelegate(CPartitionPresetChange partitionPresetChange);
    /// <summary>
    /// Posted with the decoded CPartitionPresetChange when such a packet arrives.
    /// </summary>
    public event PartitionPresetChangedDelegate PartitionPresetChangedEvent;
    public delegate void SystemResetDelegate(CSystemReset systemResetCommand);
    /// <summary>
    /// Posted with the decoded CSystemReset when the stack sends one.
    /// </summary>
    public event SystemResetDelegate SystemResetEvent;
    public delegate void StackChangedDelegate(CStackChanged stackChangedCommand);
    /// <summary>
    /// Posted with the decoded CStackChanged when the stack sends one.
    /// </summary>
    public event StackChangedDelegate StackChangedEvent;
    /// <summary>
    /// Posted with the decoded CRFScanCmd when RF scan data arrives.
    /// </summary>
    public event RFScanDataDelegate RFScanDataEvent;
    /// <summary>
    /// Posted with the decoded CGetStackNetworkInfo when network info arrives.
    /// </summary>
    public event ReceiveStackNetworkInfoDelegate GetStackNetworkInfoEvent;

    public delegate void GetStackDateTimeHandlerDelegate(DateTime stackDateTime);

    public delegate void IncomingCmdDelegate(C1Packet.SPacket sPacket);

    public delegate void IncomingFileHandlerDelegate(C1Packet.SPacket packetData, string fileName, bool pullToLoad, bool firmwareCompatible);

    public delegate void PartitionActivationDelegate(uint physRoomID, uint subroomID, uint audioConfigID);

    /// <summary>
    /// Null when the instance was built without a WPF Application; otherwise created in the
    /// constructor with this manager passed in.
    /// </summary>
    public MeterMgr.MeterManager MeterMgr => _meterMgr;

    #endregion events

    #region properties

    public HDLSessionInfo SessionInfo => _sessionInfo;

    /// <summary>
    /// Null-safe: null until a session info exists or while it has no VTable.
    /// </summary>
    public CVTable VTable => _sessionInfo?.VTable;

    public CheckFirmwareVersionsReturn CheckFirmwareVersions() => _sessionInfo.CheckFirmwareVersions();

    /// <summary>
    /// Casts the tunnel to the concrete EPADeviceHandler, which is the type the constructor
    /// creates.
    /// </summary>
    public int GetMaxSupportedFirmwareVersion() => ((EPADeviceHandler.EPADeviceHandler)_dataTunnel).GetMaxSupportedFirmwareVersion();

    public IDiscoveryDeviceInfo DiscoveryInfo => _deviceInfo;

    #endregion properties

    /// <summary>
    /// Everything except the tunnel, the subscription containers and the live-data hookup is
    /// created only when a WPF Application exists. Without one, the queues, threads, session info
    /// and meter manager stay null.
    /// </summary>
    public HDLCommunicationManager()
    {
      /*
       * Note, this assumes the DataTunnel is based on EPADeviceHandler. If 
       * a new DataTunnel is created, this statement would have to go into
       * the DataTunnel's object creation.
       */
      _dataTunnel = new EPADeviceHandler.EPADeviceHandler();
      // Registers this instance as the tunnel's IProgress<uint> target, so tunnel progress arrives
      // in Report.
      IProgressProvider SendProgress = _dataTunnel as IProgressProvider;

      if (SendProgress != null)
      {
        SendProgress.Receive(this);
      }

      _commandSetValueMatrixSubList = new List<Subscription>();
      _incomingFilesSubList = new List<Subscription>();
      _incomingLogFileSubList = new List<Subscription>();
      _progressSubList = new List<Subscription>();
      _firmwareSubList = new List<Subscription>();
      _stackDateTimeSubList = new List<Subscription>();
      _danteChannelNamesSubList = new List<Subscription>();
      _paritionActivSubDictionary = new Dictionary<uint, List<Subscription>>();
      _audioConfigActivSubDictionary = new Dictionary<uint, List<Subscription>>();

      ((ISendCollectionOfLiveValues)_dataTunnel).LiveDataReceive += LiveValuesFileHandler;

      if (System.Windows.Application.Current != null)
      {
        // Invoke runs this on the UI thread and waits, so the receive and disconnect handlers are
        // attached before either queue thread starts.
        System.Windows.Application.Current.Dispatcher.Invoke(() =>
        {
          CDiscovery discovery = new CDiscovery();
          discovery.GetPacketData();
          _dataTunnel.DataReceived_S += DataTunnelDataReceivedHandler;
          _dataTunnel.DeviceDisconnected_S += HandleDisconnectEvent;
        });

        _outgoingQueue = new RoomRSmartQueue();
        _incomingQueue = new RoomRSmartQueue();

        ThreadStart startOutgoing = OutgoingQueue;
        _outgoingThread = new Thread(startOutgoing);
        _outgoingThread.Name = "OutgoingThread";
        _outgoingThread.Priority = ThreadPriority.Normal;
        // These threads keep IsBackground at its default of false, so they are foreground threads
        // and keep the process alive until ShutDown sets _quitThreads.
        _outgoingThread.Start();

        ThreadStart startIncoming = IncomingQueue;
        _incomingThread = new Thread(startIncoming);
        _incomingThread.Name = "IncomingThread";
        _incomingThread.Priority = ThreadPriority.Normal;
        _incomingThread.Start();

        // The session info's PropertyChanged is re-raised to outside listeners as
        // SessionInfoPropertyChanged.
        _sessionInfo = new HDLSessionInfo(this);
        _sessionInfo.PropertyChanged += _sessionInfo_PropertyChanged;
        _meterMgr = new MeterMgr.MeterManager(this);
      }
    }

    /// <summary>
    /// Same as SendCommandToStack, including its choice of route by payload type.
    /// </summary>
    public bool SendCommand(C1Packet.SPacket commandByteArray)
    {
      return SendCommandToStack(commandByteArray);
    }

    /// <summary>
    /// Picks one of three routes by payload type. The listed types are queued at HIGH priority for
    /// the outgoing thread and return true before anything is sent. SDF pushes and version commands
    /// are sent synchronously and return the tunnel's status. Everything else is posted to the
    /// dispatcher and returns true at once. The direct routes need a known device and address it by
    /// IP alone; the queue thread adds the authentication port when it sends.
    /// </summary>
    public bool SendCommandToStack(C1Packet.SPacket commandByteArray)
    {
      switch (commandByteArray.Payload.Header.PayloadType)
      {
        case (byte)7:  // CDisconnect
        case (byte)0x0a: // CGetSystemFileCmd
        case (byte)0x14: // CGetLiveValues
        case (byte)0x17: // CGetLog
        case (byte)0x18: // CExternalNamespaceCmd
        case (byte)0x1A: // CRFScan
          // Queued even with no device known. SendCommandToDataTunnel drops the packet at send
          // time if _deviceInfo is null by then.
          _outgoingQueue.AddItem(commandByteArray, RoomRSmartQueue.EPriority.HIGH);
          return true;

      }

      DataTunnelCommon.EStatusValue status = DataTunnelCommon.EStatusValue.NONE;

      string connectedDeviceIP = string.Empty;
      if (_deviceInfo != null)
      {
        connectedDeviceIP = _deviceInfo.IPAddress;
      }

      // Missing device info means no connection, so the command is refused with false. A device
      // whose IP is an empty string is refused the same way.
      if (connectedDeviceIP == string.Empty)
      {
        return false;
      }

      // A reset is expected to drop the link, so HandleDisconnectEvent will report that drop to
      // StackDisconnectEvt with true.
      if (commandByteArray.Payload.Header.PayloadType == (byte)EPayloadType.CRESET)
        _rebooting = true;

      if (commandByteArray.Payload.Header.PayloadType == (byte)EPayloadType.CSETSYSTEMFILECMD ||
        commandByteArray.Payload.Header.PayloadType == (byte)EPayloadType.CVERSIONCMD)
      {
        // SDF pushes and version requests are also treated as leading to a drop. They are the only
        // types here whose send result reaches the caller, because Invoke waits for the tunnel
        // call.
        _rebooting = true;
        System.Windows.Application.Current.Dispatcher.Invoke(() =>
                  {
                    status = _dataTunnel.SendCommandToDevice_S(connectedDeviceIP, DataTunnelCommon.EDataType.TCP, commandByteArray);
                  });

        return status == DataTunnelCommon.EStatusValue.SUCCESS || status == DataTunnelCommon.EStatusValue.SUCCESS_ASYNCH;
      }

      // Fire-and-forget: the tunnel's status is discarded, and true is returned before the send
      // has run.
      System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
              {
                _dataTunnel.SendCommandToDevice_S(connectedDeviceIP, DataTunnelCommon.EDataType.TCP, commandByteArray);
              }));
      return true;
    }

    /// <summary>
    /// Sends a CGetValue for the current VLAN IP property at the given location, with a one-byte
    /// value array, through SendCommandToStack's default fire-and-forget route.
    /// </summary>
    public void GetBoxVlanAddress(CLocationID id)
    {
      CGetValue cgetValue = new CGetValue();
      cgetValue.LocationID = id;
      cgetValue.PropertyID = CVoipBase.CurrentVLanIPAddress_PropertyID;
      cgetValue.PropertyTypeID = 0;
      cgetValue.ValueArrayLength = 1;
      cgetValue.ValueArray = new byte[1];
      SendCommandToStack(cgetValue.GetPacketData());
    }

    /// <summary>
    /// Same request shape as GetBoxVlanAddress, asking for the current IP address property of the
    /// huddle device at the location.
    /// </summary>
    public void GetBoxIpAddress(CLocationID id)
    {
      CGetValue cgetValue = new CGetValue();
      cgetValue.LocationID = id;
      cgetValue.PropertyID = CHuddleDeviceProps.CurrentIPAddress_PropertyID;
      cgetValue.PropertyTypeID = 0;
      cgetValue.ValueArrayLength = 1;
      cgetValue.ValueArray = new byte[1];
      SendCommandToStack(cgetValue.GetPacketData());
    }

    /// <summary>
    /// Only a tunnel that implements IConversionDataTunnel takes the kernel and group-name types;
    /// for any other tunnel this does nothing.
    /// </summary>
    public void InitializeStackCommunication(CKernel stackKernel, Dictionary<string, Constants.EDataType> groupNameTypeDictionary)
    {
      System.Windows.Application.Current.Dispatcher.Invoke(() =>
                {
                  if (_dataTunnel is IConversionDataTunnel)
                  {
                    ((IConversionDataTunnel)_dataTunnel).Kernel = stackKernel;
                    ((IConversionDataTunnel)_dataTunnel).GroupTypes = groupNameTypeDictionary;
                  }
                });
    }

    /// <summary>
    /// Clears meters, tells the stack and raises StackDisconnectEvt only when a device is known.
    /// The connected and pull flags are reset either way, so a second call only resets the flags
    /// again.
    /// </summary>
    public void Disconnect(bool userInitiated)
    {
      if (_deviceInfo != null)
      {
        MeterMgr.RemoveAll();
        if (userInitiated)
        {
          CDisconnect cDisconnect = new CDisconnect();
          C1Packet.SPacket packet = cDisconnect.GetPacketData();
          // The CDisconnect packet goes by UDP to IP:port. The UI thread is held for 200 ms
          // between sending it and dropping the tunnel connection.
          System.Windows.Application.Current.Dispatcher.Invoke(() =>
                    {
                      _dataTunnel.SendCommandToDevice_S(_deviceInfo.IPAddress + ":" + _deviceInfo.AuthenticationPort, DataTunnelCommon.EDataType.UDP, packet);
                      Thread.Sleep(200);
                      _dataTunnel.DisconnectFromDevice(_deviceInfo.IPAddress + ":" + _deviceInfo.AuthenticationPort);
                    });
        }

        // Posted rather than invoked, so subscribers run after _deviceInfo has already been
        // cleared below.
        if (StackDisconnectEvt != null)
        {
          System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                      StackDisconnectEvt.Invoke(userInitiated);
                    }));
        }

        _deviceInfo = null;
      }
      _isConnected = false;
      _pullToLoad = true;
    }

    public bool IsConnected()
    {
      return _isConnected;
    }

    /// <summary>
    /// Disconnect(true) runs first, while the tunnel can still send the disconnect packet. Then the
    /// tunnel handlers are detached, the tunnel disposed and the queue threads told to stop.
    /// </summary>
    public void ShutDown()
    {
      Disconnect(true);
      System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
              if (_dataTunnel != null)
              {
                ((ISendCollectionOfLiveValues)_dataTunnel).LiveDataReceive -= LiveValuesFileHandler;
                _dataTunnel.DataReceived_S -= DataTunnelDataReceivedHandler;
                _dataTunnel.DeviceDisconnected_S -= HandleDisconnectEvent;
                IDisposable disposableDataTunnel = _dataTunnel as IDisposable;
                if (disposableDataTunnel != null)
                {
                  disposableDataTunnel.Dispose();
                }
              }
            });
      // Each queue thread checks this flag once per loop, so it exits within one sleep (at most
      // 200 ms) after the flag is set.
      _quitThreads = true;

      // With the tunnel gone, SendCommandToDataTunnel returns false for any packet the outgoing
      // thread still takes.
      _dataTunnel = null;
    }

    /// <summary>
    /// Stores the push arguments first so the stack's CSETSYSTEMFILECMD reply can hand them to
    /// FileUploadStatus. It then sends synchronously to IP:port. The result says whether the tunnel
    /// accepted the packet, not whether the stack stored the file.
    /// </summary>
    public bool PushSDF(byte[] cKernelByteArray, string sdfFileName, bool pushReset,
      CHuddleDeviceProps[] oldHuddleDeviceProps, CHuddleDeviceProps[] newHuddleDeviceProps)
    {

      // this function will then send the SDF file to the stack
      CSetSystemFileCmd cSetSystemFileCmd = new CSetSystemFileCmd();

      // Only the file-name part of the path goes to the stack; a path ending in x.sdf sends just
      // x.sdf.
      cSetSystemFileCmd.BinaryFilename = System.IO.Path.GetFileName(sdfFileName);
      cSetSystemFileCmd.SDFValueArrayLength = (uint)cKernelByteArray.Length;
      cSetSystemFileCmd.SDFValueArray = cKernelByteArray;

      C1Packet.SPacket packet = cSetSystemFileCmd.GetPacketData();

      DataTunnelCommon.EStatusValue status = DataTunnelCommon.EStatusValue.FAILURE;

      _pushedSDFByteArray = cKernelByteArray;
      _stackResetOnSuccessfulPushRequired = pushReset;
      _stackOldHuddleDeviceProps = oldHuddleDeviceProps;
      _stackNewHuddleDeviceProps = newHuddleDeviceProps;
      System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
              status = _dataTunnel.SendCommandToDevice_S(_deviceInfo.IPAddress + ":" + _deviceInfo.AuthenticationPort, DataTunnelCommon.EDataType.TCP, packet);
            });

      return status == DataTunnelCommon.EStatusValue.SUCCESS || status == DataTunnelCommon.EStatusValue.SUCCESS_ASYNCH;
    }

    public bool PullSDFRequest(ref string errorString, bool pullToLoad)
    {
      /*
       * This value, when present and set to false, indicates that the user
       * has only read the file off the stack, not changed any process to it.
       * Therefore we can simply discard the return communications if we do 
       * not have a pending operation on the SDF.  
       */
      _pullToLoad = pullToLoad;

      CGetSystemFileCmd cGetSystemFileCmd = new CGetSystemFileCmd();
      C1Packet.SPacket packet = cGetSystemFileCmd.GetPacketData();

      string connectString = string.Empty;

      DataTunnelCommon.EStatusValue status = DataTunnelCommon.EStatusValue.FAILURE;

      // _pullToLoad is already set above, so even a refused request leaves its value for the next
      // SDF reply. errorString is never written on any path.
      if (_deviceInfo == null)
        return false;

      connectString = _deviceInfo.IPAddress;


      // Sent by IP alone, synchronously; the reply is handled in the CGETSYSTEMFILECMD case of
      // DataTunnelDataReceivedHandlerProcessor.
      System.Windows.Application.Current.Dispatcher.Invoke(() =>
          {
            status = _dataTunnel.SendCommandToDevice_S(connectString, DataTunnelCommon.EDataType.TCP, packet);
          });

      return status == DataTunnelCommon.EStatusValue.SUCCESS || status == DataTunnelCommon.EStatusValue.SUCCESS_ASYNCH;
    }

    /// <summary>
    /// Sends two run commands in list order, straight to the tunnel at IP:port, without the
    /// dispatcher or a queue, and ignores both statuses. The second command uses the device 0 name
    /// saved from the last pulled SDF, falling back to MYDEVICE when that name is an empty string.
    /// </summary>
    public void ActivateConfig()
    {
      List<string> configurationsValues = new List<string>
      {
        "Audio_Config_1_Run",
        "MYDEVICE"
      };

      foreach (string configurationName in configurationsValues)
      {
        CRunCommand runCommand = new CRunCommand()
        {
          CommandName = configurationName,
          CommandType = 0,
        };
        // if device0 name is not discovered from SDF, assume its MYDEVICE
        if (configurationName == "MYDEVICE")
        {
          runCommand.CommandName = _savedSDFDevice0Name;
          if (runCommand.CommandName == "")
            runCommand.CommandName = configurationName;
        }

        C1Packet.SPacket packet = runCommand.GetPacketData();

        _dataTunnel.SendCommandToDevice_S(_deviceInfo.IPAddress + ":" + _deviceInfo.AuthenticationPort, DataTunnelCommon.EDataType.TCP, packet);
      }
    }

    /// <summary>
    /// Parses the SDF bytes as one packet holding a CFileContainer and returns the name of the
    /// given device in its kernel. It returns an empty string for null input, an empty device list
    /// or a blank name, and null when the container rejects the packet.
    /// </summary>
    private string GetDeviceName(byte[] sdfData, int device)
    {
      if (sdfData == null)
        return "";
      uint packetDataIndex = 0;
      C1Packet.SPacket sPacket = C1Packet.ByteArrayToPacket(sdfData, ref packetDataIndex);
      CFileContainer fileContainer = new CFileContainer();
      if (!fileContainer.SetPacketData(sPacket))
        return null;

      CKernel MERCKernel = fileContainer.Kernel;

      if (MERCKernel != null && MERCKernel.HuddleDeviceProps.Count() > 0 && !string.IsNullOrWhiteSpace(MERCKernel.HuddleDeviceProps[device].Name))
        return MERCKernel.HuddleDeviceProps[device].Name;

      return "";
    }

    /// <summary>
    /// Sends a CFirmwareUpdate carrying only the bare file name, synchronously to IP:port, and
    /// returns whether the tunnel accepted the packet.
    /// </summary>
    public bool PushFirmware(string firmwarePath)
    {
      CFirmwareUpdate cFirmwareUpdate = new CFirmwareUpdate();

      cFirmwareUpdate.Name = System.IO.Path.GetFileName(firmwarePath);
      cFirmwareUpdate.Firmware = new byte[16];
      cFirmwareUpdate.FirmwareLength = 16;
      C1Packet.SPacket packet = cFirmwareUpdate.GetPacketData();

      DataTunnelCommon.EStatusValue status = DataTunnelCommon.EStatusValue.FAILURE;

      System.Windows.Application.Current.Dispatcher.Invoke(() =>
                {
                  status = _dataTunnel.SendCommandToDevice_S(_deviceInfo.IPAddress + ":" + _deviceInfo.AuthenticationPort, DataTunnelCommon.EDataType.TCP, packet);
                });

      return status == DataTunnelCommon.EStatusValue.SUCCESS || status == DataTunnelCommon.EStatusValue.SUCCESS_ASYNCH;
    }

    /// <summary>
    /// The return value only says the request was routed. The clock itself arrives later as a
    /// CSTACKTIME packet and goes to the SubscribeToStackDateTime handlers.
    /// </summary>
    public bool GetStackTime()
    {
      CStackDateTimeCmd stackDateTimeCmd = new CStackDateTimeCmd();
      stackDateTimeCmd.ToDevice = false;
      return SendCommand(stackDateTimeCmd.GetPacketData());
    }

    public bool SetStackTime(DateTime dateTime)
    {
      CStackDateTimeCmd stackDateTimeCmd = new CStackDateTimeCmd();

      // Converts to whole seconds since DateTime.MinValue. The milliseconds are cast to UInt64
      // before dividing, so the result is truncated: a time one day and 0.5 s after MinValue gives
      // 86,400,500 ms and Time 86,400. The CSTACKTIME case applies the reverse scale.
      TimeSpan ts = new TimeSpan(dateTime.Ticks);
      double dTotalMilliseconds = ts.TotalMilliseconds;
      stackDateTimeCmd.Time = (UInt64)dTotalMilliseconds / 1000;
      stackDateTimeCmd.ToDevice = true;
      return SendCommand(stackDateTimeCmd.GetPacketData());
    }

    /// <summary>
    /// Goes through the HIGH-priority outgoing queue; the stack's CLIVEVALUES reply raises
    /// LiveValuesFilesReceivedEvt.
    /// </summary>
    public bool RequestLiveValuesFromStack()
    {
      CGetLiveValues cGetLiveValues = new CGetLiveValues();
      return SendCommandToStack(cGetLiveValues.GetPacketData());
    }

    /// <summary>
    /// Does nothing, with no error, when the tunnel lacks IRequestExternalNamespace or no device is
    /// known.
    /// </summary>
    public void RequestDanteNamespace()
    {
      IRequestExternalNamespace requestDanteNamespace = _dataTunnel as IRequestExternalNamespace;
      if (requestDanteNamespace == null)
        return;

      if (_deviceInfo == null)
        return;

      requestDanteNamespace.RequestDanteNameSpace(_deviceInfo.IPAddress + ":" + _deviceInfo.AuthenticationPort);
    }

    /// <summary>
    /// Uses SendCommandToStack's synchronous CVERSIONCMD route, which also sets _rebooting. The
    /// stack's CVERSIONCMD answer is passed to the FirmwareUpdate subscribers.
    /// </summary>
    public bool RequestFirmwareVersion()
    {
      CVersionCmd cVersionCmd = new CVersionCmd();

      cVersionCmd.DeviceType = 1;
      cVersionCmd.DeviceTypeNumber = 1;

      return SendCommandToStack(cVersionCmd.GetPacketData());
    }

    /// <summary>
    /// Same route and reply handling as RequestFirmwareVersion, differing only in DeviceType.
    /// </summary>
    public bool RequestBeamFormerVersion()
    {
      CVersionCmd cVersionCmd = new CVersionCmd();
      cVersionCmd.DeviceType = 9;
      cVersionCmd.DeviceTypeNumber = 1;
      return SendCommandToStack(cVersionCmd.GetPacketData());
    }

    public bool UpdateProperty()
    {
      return false;
    }

    public bool UpdateCrosspoint()
    {
      return false;
    }

    /// <summary>
    /// An ID is taken from the counter before the type is checked, so GetStackDateTime still uses
    /// one up and returns false. SetValue_Matrix handlers get CSETVALUE and the meter, filter and
    /// matrix packets; GetlogFile handlers get non-empty logs; FirmwareUpdate handlers get
    /// CVERSIONCMD answers. Each handler receives the raw packet.
    /// </summary>
    public bool SubscribeToIncomingCommands(CommandSubscriptionType commandType,
        IncomingCmdDelegate incomingCmdHandler,
        out uint subscriptionID)
    {
      bool successful = false;
      subscriptionID = _nextSubscriptionID++;

      switch (commandType)
      {
        case CommandSubscriptionType.SetValue_Matrix:
          _commandSetValueMatrixSubList.Add(new Subscription(subscriptionID, incomingCmdHandler));
          successful = true;
          break;

        case CommandSubscriptionType.GetlogFile:
          _incomingLogFileSubList.Add(new Subscription(subscriptionID, incomingCmdHandler));
          successful = true;
          break;

        case CommandSubscriptionType.FirmwareUpdate:
          _firmwareSubList.Add(new Subscription(subscriptionID, incomingCmdHandler));
          successful = true;
          break;
      }

      return successful;
    }

    /// <summary>
    /// For each CSTACKTIME packet, the handler gets the decoded DateTime posted to the dispatcher.
    /// This method always returns true.
    /// </summary>
    public bool SubscribeToStackDateTime(GetStackDateTimeHandlerDelegate dateTimeDelegate,
        out uint subscriptionID)
    {
      subscriptionID = _nextSubscriptionID++;
      _stackDateTimeSubList.Add(new Subscription(subscriptionID, dateTimeDelegate));

      return true;
    }

    /// <summary>
    /// Removes the first subscription with the ID from the list for that type. An unknown ID, or
    /// GetStackDateTime, changes nothing.
    /// </summary>
    public void UnsubscribeToIncomingCommands(CommandSubscriptionType commandType,
        uint subscriptionID)
    {
      switch (commandType)
      {
        case CommandSubscriptionType.SetValue_Matrix:
          LoggerService.GetLogger().Debug("[HDLCommMgr][UnsubscribeToIncomingCommands] UNSubscribing to Incoming Commands");
          Subscription sub = _commandSetValueMatrixSubList.Find(r => r.SubscriptionID == subscriptionID);
          if (sub != null)
          {
            _commandSetValueMatrixSubList.Remove(sub);
          }
          break;
        case CommandSubscriptionType.GetlogFile:
          Subscription subGetLog = _incomingLogFileSubList.Find(i => i.SubscriptionID == subscriptionID);
          if (subGetLog != null)
          {
            _incomingLogFileSubList.Remove(subGetLog);
          }
          break;
        case CommandSubscriptionType.FirmwareUpdate:
          Subscription firmwareSub = _firmwareSubList.Find(i => i.SubscriptionID == subscriptionID);

          if (firmwareSub != null)
          {
            _firmwareSubList.Remove(firmwareSub);
          }
          break;
      }
    }

    public void UnsubscribeStackDateTime(uint subscriptionID)
    {
      Subscription dateTimeSub = _stackDateTimeSubList.Find(i => i.SubscriptionID == subscriptionID);

      if (dateTimeSub != null)
      {
        _stackDateTimeSubList.Remove(dateTimeSub);
      }
    }

    /// <summary>
    /// Handlers receive each pulled SDF packet with its file name, the pull-to-load flag and
    /// firmwareCompatible true. After a login to a stack whose major version is 1 to 3 (other than
    /// HDLhuddlevplus), they instead get an empty packet, an empty name, true and false.
    /// </summary>
    public void SubscribeIncomingFileEvent(IncomingFileHandlerDelegate incomingFileHandlerDelegate,
        out uint subscriptionID)
    {
      subscriptionID = _nextSubscriptionID++;
      _incomingFilesSubList.Add(new Subscription(subscriptionID, incomingFileHandlerDelegate));
    }

    public void SubscribeProgressEvent(ProgressEvent progessDelegate,
        out uint subscriptionID)
    {
      subscriptionID = _nextSubscriptionID;
      _progressSubList.Add(new Subscription(subscriptionID, progessDelegate));
    }

    public void UnSubscribeIncomingFileEvent(uint subscriptionID)
    {
      foreach (Subscription sub in _incomingFilesSubList)
      {
        if (sub.SubscriptionID == subscriptionID)
        {
          // Leaving the loop right after Remove is required, because enumerating a List<T> after
          // changing it throws InvalidOperationException.
          _incomingFilesSubList.Remove(sub);
          break;
        }
      }
    }

    /// <summary>
    /// Null when the tunnel does not implement ISerializeTranslation, and after ShutDown.
    /// </summary>
    public ISerializeTranslation GetConversionDataTunnel()
    {
      return _dataTunnel as ISerializeTranslation;
    }

    /// <summary>
    /// Searches every key's list and removes the first subscription with the ID. The immediate
    /// return also stops the changed list from being enumerated further.
    /// </summary>
    private void RemoveSubscription(Dictionary<uint, List<Subscription>> targetSubscriptionDictionary, uint subscriptionID)
    {
      foreach (KeyValuePair<uint, List<Subscription>> pair in targetSubscriptionDictionary)
      {
        foreach (Subscription sub in pair.Value)
        {
          if (sub.SubscriptionID == subscriptionID)
          {
            pair.Value.Remove(sub);
            return;
          }
        }
      }
    }

    /// <summary>
    /// Returns null, not an empty sequence, when there is no VTable or device list. Otherwise it
    /// returns a lazy projection that reads the VTable when it is enumerated.
    /// </summary>
    public IEnumerable<string> FirmwareVersions()
    {
      if (_sessionInfo != null && _sessionInfo.VTable != null && _sessionInfo.VTable.VTableDevice != null)
      {
        return _sessionInfo.VTable.VTableDevice.Select(r => r.Version);
      }
      return null;
    }

    private void SendReportProgress(uint progress)
    {
      if (ReportProgress != null)
      {
        ReportProgress(progress);
      }
    }

    /// <summary>
    /// Tunnel callback for a dropped link. It clears the connected flag but keeps _deviceInfo, and
    /// posts StackDisconnectEvt only when a device is known.
    /// </summary>
    private void HandleDisconnectEvent(string disconnectMessage)
    {
      _isConnected = false;

      LoggerService.GetLogger().Warn("[HDLCommunicationManager:HandleDisconnectEvent]: " + disconnectMessage);

      if (_deviceInfo != null)
      {
        // Copied, as the call runs later, after _rebooting is reset below.
        bool rebooting = _rebooting;
        System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                  {
                    StackDisconnectEvt?.Invoke(rebooting);
                  }));
      }
      _pullToLoad = true;
      _rebooting = false;
    }

    /// <summary>
    /// Tunnel callback for every incoming packet. Packets the decoder cannot map are logged and
    /// dropped. A non-SUCCESS status goes to ProcessSystemUpdateMessage and the packet is not
    /// processed. CSETVALUE packets are queued for the incoming thread, and any other type is
    /// processed synchronously on the dispatcher.
    /// </summary>
    private void DataTunnelDataReceivedHandler(string connectionString, CalsaFen.C1LocatorCommon.EDeviceType devType,
            DataTunnelCommon.EStatusValue status, DataTunnelCommon.EDataType dataType,
            C1Packet.SPacket sPacket)
    {
      ILogger Log = LoggerService.GetLogger();
      var commandData = Common.Helpers.Decoder.CommandDecoder(sPacket);
      if (commandData == null)
      {
        Log.Error("[HDLCommMgr][DataTunnelDataReceivedHandler] Received a unknown type {0} packet from handler", sPacket.Payload.Header.PayloadType);
        return;
      }

      Log.Debug("[HDLCommMgr][DataTunnelDataReceivedHandler] Received a {0} message from handler", commandData.Item1);

      // SUCCESS_ASYNCH and the other statuses also take this branch, but only FAILURE has an
      // effect there.
      if (status != DataTunnelCommon.EStatusValue.SUCCESS)
      {
        System.Windows.Application.Current.Dispatcher.Invoke(() =>
                  {
                    ProcessSystemUpdateMessage(status);
                  });
      }
      else
      {
        if (sPacket.Payload.Header.PayloadType == (byte)EPayloadType.CSETVALUE)
        {
          _incomingQueue.AddItem(sPacket, RoomRSmartQueue.EPriority.HIGH);
        }
        else
        {
          System.Windows.Application.Current.Dispatcher.Invoke(() =>
                    {
                      DataTunnelDataReceivedHandlerProcessor(sPacket);
                    });
        }
      }
    }

    /// <summary>
    /// Dispatches a decoded packet by payload type. CommandDecoder returns a pair: Item1 is only
    /// logged, and Item2, the decoded command, feeds the later cases. This runs on the dispatcher
    /// thread, called from either the receive callback or the incoming thread. Most cases post
    /// their events with BeginInvoke, so handlers run after this returns. Every case that does work
    /// logs and swallows its own exceptions, except CSTACKTIME.
    /// </summary>
    private void DataTunnelDataReceivedHandlerProcessor(C1Packet.SPacket sPacket)
    {
      ILogger Log = LoggerService.GetLogger();
      var commandData = Common.Helpers.Decoder.CommandDecoder(sPacket);
      if (commandData == null)
      {
        Log.Error("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor] Received a unknown type {0} packet from handler", sPacket.Payload.Header.PayloadType);
        return;
      }

      Log.Debug("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor] Received a {0} message from handler \n{1}\n{2}", (EPayloadType)sPacket.Payload.Header.PayloadType, commandData.Item1, commandData.Item2);

      switch ((EPayloadType)sPacket.Payload.Header.PayloadType)
      {
        case EPayloadType.CPROPERTIESCHANGED:
          break;
        case EPayloadType.CGETVALUE:
          break;
        case EPayloadType.CSETVALUE:
        case EPayloadType.mb_C1PacketDataTypeMeter:
        case EPayloadType.mb_C1PacketDataTypeAudioPresence:
        case EPayloadType.mb_C1PacketDataTypeGatePresence:
        case EPayloadType.mb_C1PacketDataTypePassFilter:
        case EPayloadType.mb_C1PacketDataTypeShelvingFilter:
        case EPayloadType.mb_C1PacketDataTypePeqFilter:
        case EPayloadType.mb_C1PacketDataTypeHornFilter:
        case EPayloadType.mb_C1PacketDataTypeCrossoverFilter:
        case EPayloadType.mb_C1PacketDataTypeNotchFilter:
        case EPayloadType.mb_C1PacketDataTypeClearFilter:
        case EPayloadType.mb_C1PacketDataTypeFeedbackControl:
        case EPayloadType.mb_C1PacketDataTypeClearMatrix:
        case EPayloadType.mb_C1PacketDataTypeMatrixCmd:
        case EPayloadType.mb_C1PacketDataTypeGatingGroupMembership:
          // All these types reach the SetValue_Matrix subscribers as the raw packet. They are
          // called synchronously in list order, unlike the posted calls elsewhere, so an exception
          // from one is logged and skips the subscribers after it.
          CSetValue cSetPacket = new CSetValue();
          cSetPacket.SetPacketData(sPacket);

          try
          {
            if (_commandSetValueMatrixSubList.Count > 0)
            {
              foreach (Subscription sub in _commandSetValueMatrixSubList)
              {
                sub.SubscriptionDelegate.DynamicInvoke(sPacket);
              }
            }
          }
          catch (Exception e)
          {
            Log.Error("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Error {1}", (EPayloadType)sPacket.Payload.Header.PayloadType, e.ToString());
          }
          break;
        case EPayloadType.CSETVALUEVALIDATOR:
          // Reply to the CConnect that Connect sent.
          Log.Debug("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Start Processing connection pending =", (EPayloadType)sPacket.Payload.Header.PayloadType, _connectionPending);

          // A reply that arrives with no login pending is ignored apart from the logging.
          if (_connectionPending)
          {
            try
            {
              CConnect cConnectObj = new CConnect();
              cConnectObj.SetPacketData(sPacket);

              if (cConnectObj.Connection.SuccessStatus)
              {
                if (StackConnectEvt != null)
                {
                  _isConnected = true;
                  if (_deviceInfo != null)
                  {
                    string discoveredAddress = _deviceInfo.IPAddress.ToString();
                  }
                  // The session info starts requesting updates before any StackConnectEvt handler
                  // runs, since the event is only posted.
                  _sessionInfo.RequestUpdates(true);
                  System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                            {
                              StackConnectEvt(true, _deviceInfo, ConnectionErrorType.noError);
                            }));
                }
                string errorString = string.Empty;
                if (_deviceInfo != null && _deviceInfo.DeviceType != HDLDeviceType.HDLhuddlevplus)
                {
                  string version = _deviceInfo.Version;
                  // Takes the text before the first dot as the major version, so 2.7.1 gives 2.
                  // For majors 1 to 3, file subscribers get an empty packet with
                  // firmwareCompatible false, and the break leaves the case without requesting the
                  // SDF.
                  version = version.Substring(0, version.IndexOf('.'));
                  if (version == "3" || version == "2" || version == "1")
                  {
                    if (_incomingFilesSubList.Count > 0)
                    {
                      foreach (Subscription sub in _incomingFilesSubList)
                      {
                        System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                  {
                                    sub.SubscriptionDelegate.DynamicInvoke(new C1Packet.SPacket(), "", true, false);
                                  }));
                      }
                    }
                    break;
                  }
                }
                // Every other successful login pulls the SDF with pullToLoad true; its reply
                // arrives in the CGETSYSTEMFILECMD case.
                if (PullSDFRequest(ref errorString, true))
                {
                  Log.Debug("Request for sdf sent successfully.");
                }
                else
                {
                  Log.Error("Request for sdf failed to be sent.");
                }
              }
              else
              {
                //Connection rejected
                if (StackConnectEvt != null)
                {
                  // A rejected login is reported with null device info and authenticationError.
                  System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                            {
                              StackConnectEvt(false, null, ConnectionErrorType.authenticationError);
                            }));
                }
              }
            }
            catch (Exception e)
            {
              Log.Error("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Error {1}", (EPayloadType)sPacket.Payload.Header.PayloadType, e.ToString());
            }
          }

          _connectionPending = false;
          Log.Debug("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] End Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);
          break;
        case EPayloadType.CGETSYSTEMFILECMD:
          Log.Debug("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Start Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);

          try
          {
            CGetSystemFileCmd cGetSystemFileCmd = new CGetSystemFileCmd();
            cGetSystemFileCmd.SetPacketData(sPacket);

            // A zero-length file means the stack holds no SDF. HasSolution goes false,
            // ConnectionWithoutSDFEvent is raised synchronously, and file subscribers are not
            // called.
            if (cGetSystemFileCmd.SystemFileLength == 0)
            {
              _sessionInfo.HasSolution = false;
              if (ConnectionWithoutSDFEvent != null)
              {
                ConnectionWithoutSDFEvent();
              }
            }
            else
            {
              /// Note: we have to pass non-const sPacket in, so at the source
              /// we are dup'ing the packet
              byte[] packetAsByteArray = C1Packet.PacketToByteArray(sPacket);
              uint dataIndex = 0;
              C1Packet.SPacket newSPacket = C1Packet.ByteArrayToPacket(packetAsByteArray, ref dataIndex);

              // The MD5 digest is computed only for this log line.
              MD5 md5Reference = MD5.Create();
              Log.Debug("Communication manager getSystemFile handler The file {0} has a md5sum of {1}", cGetSystemFileCmd.BinaryFilename, BitConverter.ToString(md5Reference.ComputeHash(cGetSystemFileCmd.SystemFile)));

              // Copied before the reset to true below, because the posted callbacks run later and
              // would otherwise see the reset value.
              bool localPullToLoad = _pullToLoad;

              if (_incomingFilesSubList.Count > 0)
              {
                foreach (Subscription sub in _incomingFilesSubList)
                {
                  System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                  sub.SubscriptionDelegate.DynamicInvoke(newSPacket, cGetSystemFileCmd.BinaryFilename, localPullToLoad, true);
                                }));
                }
              }

              _pullToLoad = true;
              ushort version = 0;

              FileConverter fileConverter = new FileConverter();
              // A file that needs converting leaves HasSolution false and keeps the previously
              // saved device 0 name. The file subscribers above have already been posted by then.
              if (fileConverter.FileNeedsConverting(cGetSystemFileCmd.SystemFile, 0, out version))
              {
                _sessionInfo.HasSolution = false;
                break;
              }
              _savedSDFDevice0Name = GetDeviceName(cGetSystemFileCmd.SystemFile, 0);
              _sessionInfo.HasSolution = true;
            }
          }
          catch (Exception e)
          {
            Log.Error("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Error {1}", (EPayloadType)sPacket.Payload.Header.PayloadType, e.ToString());
          }
          Log.Debug("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] End Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);
          break;
        case EPayloadType.CSETSYSTEMFILECMD:
          Log.Debug("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Start Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);

          try
          {
            CSetSystemFileCmd cSetSystemFileCmd = new CSetSystemFileCmd();
            cSetSystemFileCmd.SetPacketData(sPacket);

            // Success is only logged here. Either way, the outcome goes to FileUploadStatus below
            // when a push is pending.
            if (cSetSystemFileCmd.SuccessStatus)
            {
              Log.Debug("CommMgr recieved SDF {0}", cSetSystemFileCmd.BinaryFilename);
            }
            else
            {
              Log.Fatal("Failed to push SDF file: " + cSetSystemFileCmd.BinaryFilename);
            }

            if (_pushedSDFByteArray != null) //Check to ensure the file exists
            {
              FileUploadStatus(cSetSystemFileCmd.BinaryFilename, cSetSystemFileCmd.SuccessStatus,
                  _pushedSDFByteArray, _stackResetOnSuccessfulPushRequired, _stackOldHuddleDeviceProps, _stackNewHuddleDeviceProps);
            }
            // Clearing the stored bytes makes a second reply for the same push skip
            // FileUploadStatus.
            _pushedSDFByteArray = null;
          }
          catch (Exception e)
          {
            Log.Error("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Error {1}", (EPayloadType)sPacket.Payload.Header.PayloadType, e.ToString());
          }
          Log.Debug("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] End Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);
          break;
        case EPayloadType.CRESET:
          break;
        case EPayloadType.CLIVEVALUES:
          Log.Debug("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Start Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);

          try
          {
            CGetLiveValues liveValues = new CGetLiveValues();

            // Raised only when the packet parses and the event has subscribers; the argument is
            // the reply's SuccessStatus.
            if (liveValues.SetPacketData(sPacket) && LiveValuesFilesReceivedEvt != null)
            {
              System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                          LiveValuesFilesReceivedEvt(liveValues.SuccessStatus);
                        }));
            }
          }
          catch (Exception e)
          {
            Log.Error("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Error {1}", (EPayloadType)sPacket.Payload.Header.PayloadType, e.ToString());
          }

          Log.Debug("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] End Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);
          break;
        case EPayloadType.CGETLOG:
          Log.Debug("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Start Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);

          try
          {
            CGetLog cGetLog = new CGetLog();
            cGetLog.SetPacketData(sPacket);

            // Empty logs are dropped. Otherwise each log subscriber gets its own posted call with
            // a packet rebuilt by DupeSPacket.
            if (cGetLog.SystemLogLength != 0)
            {
              C1Packet.SPacket newSPacket = DupeSPacket(ref sPacket);
              MD5 md5Reference = MD5.Create();
              Log.Debug("Communication manager getLogFile handler The SystemLog file has a md5sum of {0}", BitConverter.ToString(md5Reference.ComputeHash(cGetLog.SystemLog)));
              _incomingLogFileSubList.ForEach(sub =>
              {
                System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                          sub.SubscriptionDelegate.DynamicInvoke(newSPacket);
                        }));
              });
            }
          }
          catch (Exception e)
          {
            Log.Error("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Error {1}", (EPayloadType)sPacket.Payload.Header.PayloadType, e.ToString());
          }
          Log.Debug("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] End Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);
          break;
        case EPayloadType.CVERSIONCMD:
          Log.Debug("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Start Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);
          try
          {
            // Nothing is parsed here: each FirmwareUpdate subscriber gets the rebuilt packet in
            // its own posted call.
            C1Packet.SPacket dupePacket = DupeSPacket(ref sPacket);
            _firmwareSubList.ForEach(sub =>
                {
                  System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                          sub.SubscriptionDelegate.DynamicInvoke(dupePacket);
                        }));
                });
          }
          catch (Exception e)
          {
            Log.Error("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Error {1}", (EPayloadType)sPacket.Payload.Header.PayloadType, e.ToString());
          }
          Log.Debug("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] End Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);
          break;
        case EPayloadType.CRUNCOMMAND:
          Log.Debug("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Start Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);

          try
          {
            // Parsed only when RunCommandArrivedEvent has subscribers. A packet that fails to
            // parse leaves the case early, before the end log.
            if (RunCommandArrivedEvent != null)
            {
              CRunCommand runCommand = new CRunCommand();
              if (!runCommand.SetPacketData(sPacket))
                break;

              System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                          RunCommandArrivedEvent(runCommand);
                        }));
            }
          }
          catch (Exception e)
          {
            Log.Error("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Error {1}", (EPayloadType)sPacket.Payload.Header.PayloadType, e.ToString());
          }

          Log.Debug("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] End Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);
          break;
        case EPayloadType.CSTACKTIME:
          Log.Debug("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Start Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);

          CStackDateTimeCmd cStackDateTimeCmd = new CStackDateTimeCmd();
          cStackDateTimeCmd.SetPacketData(sPacket);

          // Reverse of SetStackTime: seconds × 1000 ms × 10,000 ticks per ms, so Time 86,400 gives
          // 864,000,000,000 ticks, one day after DateTime.MinValue. Ticks beyond DateTime's range
          // make the constructor throw. Since this case has no try/catch, that exception returns
          // through Dispatcher.Invoke to the receive callback.
          DateTime dateTime = new DateTime((long)cStackDateTimeCmd.Time * 1000 * 10000);

          _stackDateTimeSubList.ForEach(sub =>
            {
              System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                          sub.SubscriptionDelegate.DynamicInvoke(dateTime);
                        }));
            });

          Log.Debug("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] End Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);

          break;

        case EPayloadType.CDIVIDERSTATECHANGE:

          Log.Debug("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Start Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);

          try
          {
            // Uses the command the decoder already produced instead of parsing again. A packet
            // whose decoded command is of another type is skipped without an error.
            if (DividerChangedEvent != null && commandData.Item2 is CDividerStateChange)
            {
              CDividerStateChange cdsc = (CDividerStateChange)commandData.Item2;

              System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                          DividerChangedEvent(cdsc);
                        }));
            }
          }
          catch (Exception e)
          {
            Log.Error("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Error {1}", (EPayloadType)sPacket.Payload.Header.PayloadType, e.ToString());
          }
          Log.Debug("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] End Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);
          break;

        case EPayloadType.CPARTITIONPRESETCHANGE:
          Log.Debug("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Start Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);

          try
          {
            // Same pattern as the divider case, for partition preset changes.
            if (PartitionPresetChangedEvent != null && commandData.Item2 is CPartitionPresetChange)
            {
              CPartitionPresetChange cppc = (CPartitionPresetChange)commandData.Item2;

              System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                          PartitionPresetChangedEvent(cppc);
                        }));
            }
          }
          catch (Exception e)
          {
            Log.Error("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Error {1}", (EPayloadType)sPacket.Payload.Header.PayloadType, e.ToString());
          }
          Log.Debug("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] End Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);
          break;

        case EPayloadType.CIDENTIFYCMD:
          Log.Debug("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Start Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);

          try
          {
            // Looks the named device up in the VTable; a match records its object ID and serial
            // number. Otherwise the first PLink with that name on any device is recorded by serial
            // number alone, with a null object ID. Enable 1 records on and any other value off;
            // with no match, nothing is recorded.
            if (commandData.Item2 is CIdentify)
            {
              CIdentify cid = (CIdentify)commandData.Item2;
              CVTableDevice device = SessionInfo.VTable.VTableDevice.Where(r => r.Name == cid.DeviceName).FirstOrDefault();
              if (device != null)
              {
                SessionInfo.RecordIdentifyStatus(device.IDNode.ObjectID.ToString(), device.SerialNumber, cid.Enable == 1);
              }
              else
              {
                foreach (CVTableDevice dev in SessionInfo.VTable.VTableDevice)
                {
                  CVTablePlink link = dev.VTablePlink.Where(r => r.Name == cid.DeviceName).FirstOrDefault();
                  if (link != null)
                  {
                    SessionInfo.RecordIdentifyStatus(null, link.SerialNumber, cid.Enable == 1);
                    break;
                  }
                }
              }
            }
          }
          catch (Exception e)
          {
            Log.Error("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Error {1}", (EPayloadType)sPacket.Payload.Header.PayloadType, e.ToString());
          }
          Log.Debug("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] End Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);
          break;

        case EPayloadType.CSTACKCHANGED:
          Log.Debug("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Start Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);

          try
          {
            // Same pattern as the divider case, for stack changes.
            if (StackChangedEvent != null && commandData.Item2 is CStackChanged)
            {
              CStackChanged stackChanged = (CStackChanged)commandData.Item2;
              System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                          {
                            StackChangedEvent(stackChanged);
                          }));
            }
          }
          catch (Exception e)
          {
            Log.Error("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Error {1}", (EPayloadType)sPacket.Payload.Header.PayloadType, e.ToString());
          }
          Log.Debug("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] End Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);
          break;

        case EPayloadType.CSYSTEMRESET:
          Log.Debug("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Start Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);
          try
          {
            // Same pattern as the divider case, for system resets; the end log is written only
            // when no exception occurs.
            if (SystemResetEvent != null && commandData.Item2 is CSystemReset)
            {
              CSystemReset sysReset = (CSystemReset)commandData.Item2;
              System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
              {
                SystemResetEvent(sysReset);
              }));
            }
            Log.Debug("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] End Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);
          }
          catch (Exception e)
          {
            Log.Error("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Error {1}", (EPayloadType)sPacket.Payload.Header.PayloadType, e.ToString());
          }
          break;
        case EPayloadType.CRFSCANCMD:
          Log.Debug("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Start Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);
          try
          {
            // Same pattern as the divider case, for RF scan data.
            if (RFScanDataEvent != null && commandData.Item2 is CRFScanCmd)
            {
              CRFScanCmd rfScanCmd = (CRFScanCmd)commandData.Item2;
              System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
              {
                RFScanDataEvent(rfScanCmd);
              }));
            }
            Log.Debug("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] End Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);
          }
          catch (Exception e)
          {
            Log.Error("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Error {1}", (EPayloadType)sPacket.Payload.Header.PayloadType, e.ToString());
          }
          break;
        case EPayloadType.CGETSTACKNETWORKINFO:
          Log.Debug("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Start Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);
          try
          {
            // The as-cast yields null for any other decoded type, and the event is then skipped.
            var getNetworkInfo = commandData.Item2 as CGetStackNetworkInfo;
            if (GetStackNetworkInfoEvent != null && getNetworkInfo != null)
            {
              System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
              {
                GetStackNetworkInfoEvent(getNetworkInfo);
              }));
            }
            Log.Debug("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] End Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);
          }
          catch (Exception e)
          {
            Log.Error("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Error {1}", (EPayloadType)sPacket.Payload.Header.PayloadType, e.ToString());
          }
          break;

        // These types are recognised but need no action here; a type not listed at all also falls
        // through without action.
        case EPayloadType.CVOIPBASE:
        case EPayloadType.CAUXDATA:
        case EPayloadType.CPARTITIONACTIVATE:
        case EPayloadType.CEQSET:
        case EPayloadType.CUPDATEMICLEVEL:
        case EPayloadType.CDATACLIENT:
        case EPayloadType.CREADPROPERTIES:
        case EPayloadType.CREADPROJECT:
        case EPayloadType.CREADPRESETS:
        case EPayloadType.CPARTITIONCHANGED:
        case EPayloadType.CCONSOLE:
        case EPayloadType.CDEBUGGING:
        case EPayloadType.CKERNEL:
        case EPayloadType.CSETPICTURE:
        case EPayloadType.CGETPICTURE:
        case EPayloadType.CGETDRMSTATUS:
        case EPayloadType.CSENDCECCommand:
        case EPayloadType.CTEXTMESSAGE:
        case EPayloadType.CGETISOLATESTATUS:
        case EPayloadType.CSETSYSTEMTIMEBOX:
        case EPayloadType.CREGULATEDBOXMSG:
        case EPayloadType.CVERSIONDIRCTORYCMD:
        case EPayloadType.CFIRMWAREUPDATE:
        case EPayloadType.CIDENTIFYSTATUSCMD:
        case EPayloadType.CRUNNINGCFG:
          break;
      }
    }

    /// <summary>
    /// Rebuilds a packet from its serialized bytes for callbacks that run later. dataIndex starts
    /// at 0 because the buffer holds only this packet.
    /// </summary>
    private static C1Packet.SPacket DupeSPacket(ref C1Packet.SPacket sPacket)
    {
      /// Note: we have to pass non-const sPacket in, so at the source
      /// we are dup'ing the packet
      byte[] packetAsByteArray = C1Packet.PacketToByteArray(sPacket);
      uint dataIndex = 0;
      return C1Packet.ByteArrayToPacket(packetAsByteArray, ref dataIndex);
    }

    /// <summary>
    /// Only FAILURE has an effect: it is reported as unableToConnectError with null device info.
    /// Other non-success statuses are ignored.
    /// </summary>
    private void ProcessSystemUpdateMessage(DataTunnelCommon.EStatusValue status)
    {
      if (status == DataTunnelCommon.EStatusValue.FAILURE)
      {
        if (StackConnectEvt != null)
        {
          System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                      StackConnectEvt(false, null, ConnectionErrorType.unableToConnectError);
                    }));
        }
      }
    }

    /// <summary>
    /// Returns true only when the tunnel accepts the request with CONNECT_REQUESTED. Whether the
    /// login succeeded arrives later as the CSETVALUEVALIDATOR reply. A null user name or password
    /// returns false without touching an existing connection.
    /// </summary>
    public bool Connect(IDiscoveryDeviceInfo deviceInfo, string userName, string password, bool connectToEmulator = false)
    {
      if ((userName == null) || (password == null))
      {
        return false;
      }

      bool connectionInProgress = false;

      if (_isConnected)
      {
        // An existing connection is closed first, which also sends CDisconnect and posts
        // StackDisconnectEvt with true.
        Disconnect(true);
      }
      // The argument must be a DiscoveryDeviceInfo for this cast to succeed; a new object is
      // stored, built from it.
      _deviceInfo = new DiscoveryDeviceInfo((DiscoveryDeviceInfo)deviceInfo);
      CConnect cConnectObj = new CConnect();
      CConnection cConnection = new CConnection();
      cConnection.Password = password;
      cConnection.UsrName = userName;
      cConnection.DeviceType = 60001;
      cConnection.DeviceID = 0;

      cConnectObj.Connection = cConnection;

      C1Packet.SPacket packet = cConnectObj.GetPacketData();

      DataTunnelCommon.EStatusValue status = DataTunnelCommon.EStatusValue.FAILURE;

      // A tunnel that supports discovered-data connects also receives the discovery fields. Both
      // branches run on the dispatcher and block until the tunnel answers.
      IDataTunnelDiscoveredDataExtention discoveryDT = _dataTunnel as IDataTunnelDiscoveredDataExtention;
      if (discoveryDT != null)
      {
        IBasicDiscoveryData discData = new BasicDiscoveryData(deviceInfo.SerialNumber,
            deviceInfo.IPAddress,
            deviceInfo.DeviceName,
            deviceInfo.DeviceFamily,
            deviceInfo.DeviceType,
            deviceInfo.Version,
            deviceInfo.AuthenticationPort);

        System.Windows.Application.Current.Dispatcher.Invoke(() =>
                  {
                    status = discoveryDT.ConnectToDevice_S(CalsaFen.C1LocatorCommon.EDeviceType.eHD, _deviceInfo.IPAddress + ":" + _deviceInfo.AuthenticationPort, packet, userName, password, discData);
                  });
      }
      else
      {
        System.Windows.Application.Current.Dispatcher.Invoke(() =>
                  {
                    status = _dataTunnel.ConnectToDevice_S(CalsaFen.C1LocatorCommon.EDeviceType.eHD, _deviceInfo.IPAddress + ":" + _deviceInfo.AuthenticationPort, packet, userName, password);
                  });
      }

      if (status == DataTunnelCommon.EStatusValue.CONNECT_REQUESTED)
      {
        _connectionPending = true;
        // Marks the UI busy while the login is outstanding.
        UIServices.SetBusyState();
        connectionInProgress = true;
      }
      else
      {
        // On any other status the device is forgotten and a message box is shown before returning
        // false; the switch below takes no per-status action.
        _deviceInfo = null;
        C1MessageBox.Show(Resources.FailToConnectMsg, Resources.FailToConnectDlgTitle);

        switch (status)
        {
          case DataTunnelCommon.EStatusValue.DEVICE_BUSY:
            break;
          case DataTunnelCommon.EStatusValue.TIMEOUT_ERROR:
            break;
          case DataTunnelCommon.EStatusValue.FAILURE:
            break;
          case DataTunnelCommon.EStatusValue.SUCCESS_ASYNCH:
            break;
          case DataTunnelCommon.EStatusValue.NONE:
            break;
          case DataTunnelCommon.EStatusValue.CONNECT_IN_PROGRESS:
            break;
          case DataTunnelCommon.EStatusValue.CONNECT_SUCCESSFUL:
            break;
          case DataTunnelCommon.EStatusValue.CONNECT_UNSUCCESSFUL:
            break;
        }
      }

      return connectionInProgress;
    }

    #region ICommunicationManager

    /// <summary>
    /// The model's subscribers take the command decoded (null for a packet without one, as the
    /// empty packet an old unit's file subscribers get); every kind they name is a kind of this
    /// manager's own, by number.
    /// </summary>
    bool ICommunicationManager.SubscribeToIncomingCommands(RmrProtocol_V10.CommandSubscriptionType commandType,
        RmrProtocol_V10.IncomingCmdDelegate incomingCmdHandler,
        out uint subscriptionID)
    {
      return SubscribeToIncomingCommands((CommandSubscriptionType)commandType, sPacket => incomingCmdHandler(Decoder.CommandDecoder(sPacket)?.Item2 as IRCommand), out subscriptionID);
    }

    void ICommunicationManager.UnsubscribeToIncomingCommands(RmrProtocol_V10.CommandSubscriptionType commandType,
        uint subscriptionID)
    {
      UnsubscribeToIncomingCommands((CommandSubscriptionType)commandType, subscriptionID);
    }

    void ICommunicationManager.SubscribeIncomingFileEvent(RmrProtocol_V10.IncomingFileHandlerDelegate incomingFileHandlerDelegate,
        out uint subscriptionID)
    {
      SubscribeIncomingFileEvent((sPacket, fileName, pullToLoad, firmwareCompatible) => incomingFileHandlerDelegate(Decoder.CommandDecoder(sPacket)?.Item2 as IRCommand, fileName, pullToLoad, firmwareCompatible), out subscriptionID);
    }

    event RmrProtocol_V10.RunCommandArrived ICommunicationManager.RunCommandArrivedEvent
    {
      // Wraps the model's handler in this class's RunCommandArrived type, so it receives the same
      // CRunCommand posted from the CRUNCOMMAND case.
      add { RunCommandArrivedEvent += new RunCommandArrived(value); }
      remove { RunCommandArrivedEvent -= new RunCommandArrived(value); }
    }

    /// <summary>
    /// The model's live values and Dante names, decoded; LiveValuesFileHandler raises them.
    /// </summary>
    private event RmrProtocol_V10.LiveValuesFileArrival _decodedLiveValuesFileEvent;
    private event RmrProtocol_V10.DanteNameLabelsFileArrival _decodedDanteNameLabelsEvent;

    event RmrProtocol_V10.LiveValuesFileArrival ICommunicationManager.LiveValuesFileEvent
    {
      add { _decodedLiveValuesFileEvent += value; }
      remove { _decodedLiveValuesFileEvent -= value; }
    }

    event RmrProtocol_V10.DanteNameLabelsFileArrival ICommunicationManager.DanteNameLabelsEvent
    {
      add { _decodedDanteNameLabelsEvent += value; }
      remove { _decodedDanteNameLabelsEvent -= value; }
    }

    /// <summary>
    /// An HDL stack has no TIMP devices: the SDF's bytes go as PushSDF sends them.
    /// </summary>
    bool ICommunicationManager.PushSDF(CKernel sdf, byte[] sdfData, string sdfFileName, bool pushReset, CTimpDeviceProps[] oldTimpDeviceProps, CTimpDeviceProps[] newTimpDeviceProps)
    {
      // The model's kernel and TIMP prop arrays are not used. FileUploadStatus later reports the
      // empty huddle arrays passed here.
      return PushSDF(sdfData, sdfFileName, pushReset, new CHuddleDeviceProps[0], new CHuddleDeviceProps[0]);
    }

    /// <summary>
    /// A commit sends the SDF under the project file's name, with no reset of the stack.
    /// </summary>
    bool ICommunicationManager.CommitSDF(byte[] sdfData, string projectFileName, CTimpDeviceProps[] oldTimpDeviceProps, CTimpDeviceProps[] newTimpDeviceProps)
    {
      return PushSDF(sdfData, projectFileName, false, new CHuddleDeviceProps[0], new CHuddleDeviceProps[0]);
    }

    #endregion

    /// <summary>
    /// Passes the session info's sender and arguments on unchanged, synchronously.
    /// </summary>
    private void _sessionInfo_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
      if (SessionInfoPropertyChanged != null)
      {
        SessionInfoPropertyChanged(sender, e);
      }
    }

    /// <summary>
    /// IProgress&lt;uint&gt; callback registered with the tunnel in the constructor. Each progress
    /// subscriber gets its own posted call, and nothing is posted without a WPF Application.
    /// ReportProgress is not raised from here.
    /// </summary>
    public void Report(uint progress)
    {
      if (_progressSubList.Count > 0 && System.Windows.Application.Current != null)
      {
        foreach (Subscription sub in _progressSubList)
        {
          System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                  {
                    if (sub.SubscriptionDelegate != null)
                    {
                      sub.SubscriptionDelegate.DynamicInvoke(progress);
                    }
                  }));
        }
      }
    }

    /// <summary>
    /// Tunnel callback for live-value batches, feeding two audiences. Model subscribers get the
    /// packets decoded, with packets that do not decode to an IRCommand dropped.
    /// LiveValuesFileEvent or DanteNameLabelsEvent get the raw packets and their type.
    /// </summary>
    private void LiveValuesFileHandler(string connectionString, CalsaFen.C1LocatorCommon.EDeviceType devType,
            DataTunnelCommon.EStatusValue status, DataTunnelCommon.EDataType dataType, IEnumerable<C1Packet.SPacket> liveValue, LiveValuesType liveValuesType)
    {
      // The model's subscribers take the commands decoded.
      List<IRCommand> commands = liveValue.Select(sPacket => Decoder.CommandDecoder(sPacket)?.Item2 as IRCommand).Where(command => command != null).ToList();
      System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
              {
                if (liveValuesType == LiveValuesType.DanteNameLabels)
                  _decodedDanteNameLabelsEvent?.Invoke(commands, ELiveValuesType.Values);
                else
                  _decodedLiveValuesFileEvent?.Invoke(commands, ELiveValuesType.Values);
              }));
      // Each raw-packet event is posted only if it has subscribers when the batch arrives.
      if (liveValuesType == LiveValuesType.DanteNameLabels)
      {
        if (DanteNameLabelsEvent != null)
        {
          if (DanteNameLabelsEvent != null)
          {
            System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                      DanteNameLabelsEvent(liveValue, liveValuesType);
                    }));
          }
        }
      }
      else
      {
        if (LiveValuesFileEvent != null)
        {
          System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                  {
                    LiveValuesFileEvent(liveValue, liveValuesType);
                  }));
        }
      }
    }

    private void ExternalNamespaceFileHandler()
    {

    }

    /// <summary>
    /// Body of the outgoing thread. It takes the next item from the priority queue, sends it
    /// through SendCommandToDataTunnel on the dispatcher, blocks until that is done, then waits 200
    /// ms. With an empty queue it polls every 5 ms; a null item is skipped without the pause.
    /// </summary>
    private void OutgoingQueue()
    {
      while (!_quitThreads)
      {
        if (_outgoingQueue.GetCount(RoomRSmartQueue.EPriority.ALL) > 0)
        {
          var packet = _outgoingQueue.GetNextItem();

          if (packet != null)
          {
            // SendCommandToDataTunnel calls Dispatcher.Invoke again; from the dispatcher thread
            // that inner call runs inline.
            System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
            {
              SendCommandToDataTunnel((C1Packet.SPacket)packet);
            }));

            Thread.Sleep(OUTGOING_QUEUE_RATE);
          }
        }
        else
        {
          Thread.Sleep(5);
        }
      }
    }

    /// <summary>
    /// Sends to IP:authentication port and returns true only for SUCCESS or SUCCESS_ASYNCH. The
    /// tunnel and device are checked again on the dispatcher because ShutDown or Disconnect can
    /// clear them before the call runs; status then stays NONE and false is returned. Any exception
    /// is logged and also gives false.
    /// </summary>
    private bool SendCommandToDataTunnel(C1Packet.SPacket commandByteArray)
    {
      DataTunnelCommon.EStatusValue status = DataTunnelCommon.EStatusValue.NONE;
      if (_dataTunnel == null)
      {
        LoggerService.GetLogger().Debug("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor] Unable to send command due to null DataTunnel in SendCommandToDataTunnel().");
        return false;
      }

      try
      {
        System.Windows.Application.Current.Dispatcher.Invoke(() =>
        {
          if (_dataTunnel == null || _deviceInfo == null)
          {
            LoggerService.GetLogger().Debug("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor] Unable to send command due to null DataTunnel in SendCommandToDataTunnel().");
            return;
          }
          status = _dataTunnel.SendCommandToDevice_S(_deviceInfo.IPAddress + ":" + _deviceInfo.AuthenticationPort, DataTunnelCommon.EDataType.TCP, commandByteArray);
        });
        return status == DataTunnelCommon.EStatusValue.SUCCESS || status == DataTunnelCommon.EStatusValue.SUCCESS_ASYNCH;
      }
      catch
      {
        LoggerService.GetLogger().Error("[HDLCommMgr][DataTunnelDataReceivedHandlerProcessor] Unable to send command due to null DataTunnel in SendCommandToDataTunnel().");
        return false;
      }
    }

    /// <summary>
    /// Body of the incoming thread. It feeds queued CSETVALUE packets to the processor on the
    /// dispatcher one at a time, with a 200 ms pause after each. A burst of N packets takes about N
    /// × 0.2 s to drain, so 50 packets take about 10 s.
    /// </summary>
    private void IncomingQueue()
    {
      while (!_quitThreads)
      {
        if (_incomingQueue.GetCount(RoomRSmartQueue.EPriority.ALL) > 0)
        {
          var packet = _incomingQueue.GetNextItem();

          if (packet != null)
          {
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
                    {
                      DataTunnelDataReceivedHandlerProcessor((C1Packet.SPacket)packet);
                    });
            Thread.Sleep(INCOMING_QUEUE_RATE);
          }
        }
        else
        {
          Thread.Sleep(5);
        }
      }
    }
  }
}
