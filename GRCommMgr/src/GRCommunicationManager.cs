using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using BrilaTor;
using Common;
using Common.Dialogs;
using Common.Helpers;
using Common.Interfaces;
using GRCommMgr.Helpers;
using GRCommMgr.Interfaces;
using GRCommMgr.Properties;
using RmrProtocol_V10;
using RoomRSmartQ;
using Slf;
using static RmrProtocol_V10.Constants;

namespace GRCommMgr
{
    /// <summary>
    /// How the GR workspace talks to its unit: its data tunnel is GRHandler's GRHandler, which reaches a
    /// GreenRiver (EPP500) unit through BrilaTor's tunnels. Commands go out through the tunnel on WPF's
    /// dispatcher, the slow requests through a queue of their own; replies are decoded and handed
    /// to their subscribers on the dispatcher, set-values spread out by a thread of their own.
    /// </summary>
    public class GRCommunicationManager : IProgress<uint>, ICommandConsumer, IGRRequestExternalDeviceNamespace
    {
        #region internal classes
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

        public enum ConnectionErrorType
        {
            noError,
            unableToConnectError,
            authenticationError
        }

        /// <summary>
        /// Setting: the unit's set-values; EventLog: its log files; FirmwareUpdate: its firmware
        /// replies; NotificationsAndStatusReplies: every reply the manager does not handle itself,
        /// set-values included. CallAfterDiscovery has no replies of its own.
        /// </summary>
        public enum CommandSubscriptionType
        {
            Setting,
            EventLog,
            FirmwareUpdate,
            NotificationsAndStatusReplies,
            CallAfterDiscovery
        }
        #endregion

        #region fields
        private const int OUTGOING_QUEUE_RATE = 200;
        private const int INCOMING_QUEUE_RATE = 200;
        private uint _nextSubscriptionID = 5000;
        private IAMDeviceFamilyHandler _dataTunnel;
        private IDiscoveryDeviceInfo _deviceInfo;
        private bool _connectionPending;
        private List<Subscription> _settingSubList;
        private List<Subscription> _eventLogSubList;
        private List<Subscription> _firmwareSubList;
        private List<Subscription> _notificationsSubList;
        private List<Subscription> _incomingFilesSubList;
        private List<Subscription> _stackDateTimeSubList;
        private Dictionary<UInt32, List<Subscription>> _audioConfigActivSubDictionary;
        private bool _isConnected;
        private bool _pullToLoad = true;
        private GRSessionInfo _sessionInfo;
        private string _savedSDFDevice0Name;
        private RoomRSmartQueue _incomingQueue;
        private RoomRSmartQueue _outgoingQueue;
        private Thread _outgoingThread;
        private Thread _incomingThread;
        private bool _quitThreads;
        private bool _rebooting;
        #endregion

        #region events

        public delegate void ConnectionEventDelegate(bool connectionSuccessful, IDiscoveryDeviceInfo deviceInfo, string ipAddress, ConnectionErrorType connError);

        public event ConnectionEventDelegate StackConnectEvt;

        public delegate void LiveValuesFilesReceivedDelegate(bool stackHasLiveValuesFiles);

        public event LiveValuesFilesReceivedDelegate LiveValuesFilesReceivedEvt;

        public delegate void DisconnectEventDelegate(bool userInitiated);

        public event DisconnectEventDelegate StackDisconnectEvt;

        public delegate void ProgressEvent(uint progress);

        public event ProgressEvent ReportProgress;

        public delegate void LiveValuesFileArrival(IEnumerable<C1Packet.SPacket> liveValue, LiveValuesType liveValuesType);

        public event LiveValuesFileArrival LiveValuesFileEvent;

        public delegate void DanteNameLabelsFileArrival(IEnumerable<C1Packet.SPacket> liveValue, LiveValuesType liveValuesType);

        public event DanteNameLabelsFileArrival DanteNameLabelsEvent;

        public delegate void RunCommandArrived(CRunCommand cRunCommand);

        public event RunCommandArrived RunCommandArrivedEvent;

        public event PropertyChangedEventHandler SessionInfoPropertyChanged;

        public delegate void GetStackDateTimeHandlerDelegate(DateTime stackDateTime);

        public delegate void IncomingCmdDelegate(C1Packet.SPacket sPacket);

        public delegate void IncomingFileHandlerDelegate(C1Packet.SPacket packetData, string fileName, bool pullToLoad);

        public delegate void AudioConfigActivationDelegate(uint physRoomID, uint subroomID, uint audioConfigID);

        #endregion events

        #region properties

        public GRSessionInfo SessionInfo => _sessionInfo;

        /// <summary>
        /// The unit's tunnel connection: its address and authentication port.
        /// </summary>
        private string ConnectionString => _deviceInfo.IPAddress + ":" + _deviceInfo.AuthenticationPort;

        #endregion properties

        /// <summary>
        /// Without a WPF application, no queues, threads or session info are created, and the
        /// tunnel data handlers are never attached. WPF's Application is asked only where WPF is
        /// loaded, as Common's Utahsystem.DataPath does.
        /// </summary>
        public GRCommunicationManager()
        {
            _dataTunnel = new GRHandler.GRHandler();
            _dataTunnel.Receive(this);

            _settingSubList = new List<Subscription>();
            _eventLogSubList = new List<Subscription>();
            _firmwareSubList = new List<Subscription>();
            _notificationsSubList = new List<Subscription>();
            _incomingFilesSubList = new List<Subscription>();
            _stackDateTimeSubList = new List<Subscription>();
            _audioConfigActivSubDictionary = new Dictionary<uint, List<Subscription>>();

            _dataTunnel.LiveDataReceive += LiveValuesFileHandler;

            if (Array.Exists(AppDomain.CurrentDomain.GetAssemblies(), a => a.GetName().Name == "PresentationFramework"))
            {
                StartOnDispatcher();
            }
        }

        /// <summary>
        /// The tunnel handlers are attached on the UI dispatcher because every later tunnel call is
        /// made through it as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StartOnDispatcher()
        {
            if (System.Windows.Application.Current == null)
            {
                return;
            }

            OnDispatcher(() =>
            {
                _dataTunnel.DataReceived_S += DataTunnelDataReceivedHandler;
                _dataTunnel.DeviceDisconnected_S += HandleDisconnectEvent;
            });

            _outgoingQueue = new RoomRSmartQueue();
            _incomingQueue = new RoomRSmartQueue();

            _outgoingThread = new Thread(OutgoingQueue);
            _outgoingThread.Name = "OutgoingThread";
            _outgoingThread.Start();

            _incomingThread = new Thread(IncomingQueue);
            _incomingThread.Name = "IncomingThread";
            _incomingThread.Start();

            _sessionInfo = new GRSessionInfo(this);
            _sessionInfo.PropertyChanged += _sessionInfo_PropertyChanged;
        }

        /// <summary>
        /// Runs the action on WPF's UI dispatcher and waits for it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OnDispatcher(Action action)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(action);
        }

        /// <summary>
        /// Posts the action to WPF's UI dispatcher, to run later.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void PostToDispatcher(Action action)
        {
            System.Windows.Application.Current.Dispatcher.BeginInvoke(action);
        }

        public bool SendCommand(C1Packet.SPacket commandByteArray)
        {
            return SendCommandToStack(commandByteArray);
        }

        /// <summary>
        /// The slow requests (disconnect, system file, live values, log) go through the outgoing
        /// queue and report true at once; its thread sends one each 200 ms. Every other command
        /// needs a connected unit: without one nothing is sent and the call returns false. A push of
        /// a system file and a version request wait for the tunnel's status; the rest are posted.
        /// </summary>
        public bool SendCommandToStack(C1Packet.SPacket commandByteArray)
        {
            switch ((EPayloadType)commandByteArray.Payload.Header.PayloadType)
            {
                case EPayloadType.Disconnect:
                case EPayloadType.GetSystemFile:
                case EPayloadType.GetLiveValues:
                case EPayloadType.GetLog:
                    _outgoingQueue.AddItem(commandByteArray, RoomRSmartQueue.EPriority.High);
                    return true;
            }

            if (_deviceInfo == null)
            {
                return false;
            }

            // A reset reboots the unit, so the disconnect that follows is reported through
            // StackDisconnectEvt with true.
            if ((EPayloadType)commandByteArray.Payload.Header.PayloadType == EPayloadType.SystemReset)
            {
                _rebooting = true;
            }

            if ((EPayloadType)commandByteArray.Payload.Header.PayloadType == EPayloadType.SetSystemFile ||
                (EPayloadType)commandByteArray.Payload.Header.PayloadType == EPayloadType.VersionCmd)
            {
                _rebooting = true;
                DataTunnelCommon.EStatusValue status = DataTunnelCommon.EStatusValue.Failure;
                OnDispatcher(() =>
                {
                    status = _dataTunnel.SendCommandToDevice_S(ConnectionString, DataTunnelCommon.EDataType.Command, commandByteArray);
                });
                return Sent(status);
            }

            string connectionString = ConnectionString;
            PostToDispatcher(() =>
            {
                _dataTunnel.SendCommandToDevice_S(connectionString, DataTunnelCommon.EDataType.Command, commandByteArray);
            });
            return true;
        }

        /// <summary>
        /// The handler hands each command on to its own queue and reports it pending.
        /// </summary>
        private static bool Sent(DataTunnelCommon.EStatusValue status)
        {
            return status == DataTunnelCommon.EStatusValue.Success || status == DataTunnelCommon.EStatusValue.Pending;
        }

        /// <summary>
        /// Gives the tunnel the running kernel and the component groups' types, which it converts
        /// the unit's commands with.
        /// </summary>
        public void InitializeStackCommunication(CKernel stackKernel, Dictionary<string, Constants.EDataType> groupNameTypeDictionary)
        {
            OnDispatcher(() =>
            {
                _dataTunnel.Kernel = stackKernel;
                _dataTunnel.GroupTypes = groupNameTypeDictionary;
            });
        }

        /// <summary>
        /// Returns true when the handler has started the connection; the unit's answer comes later
        /// as a Connect reply. Any other status clears the device and shows the failure message.
        /// </summary>
        public bool Connect(IDiscoveryDeviceInfo deviceInfo, string userName, string password)
        {
            if ((userName == null) || (password == null))
            {
                return false;
            }

            // An existing session is closed first, so only one unit is ever the target.
            if (_isConnected)
            {
                Disconnect(true);
            }
            _deviceInfo = new DiscoveryDeviceInfo((DiscoveryDeviceInfo)deviceInfo);

            CConnect cConnectObj = new CConnect();
            CConnection cConnection = new CConnection();
            cConnection.Password = password;
            cConnection.UsrName = userName;
            // The tunnel converts the unit's frames for the GreenRiver device node and device ID 0.
            cConnection.DeviceType = (UInt16)CGreenRiver.GreenRiverType;
            cConnection.DeviceID = 0;
            cConnectObj.Connection = cConnection;
            C1Packet.SPacket packet = cConnectObj.GetPacketData();

            IBasicDiscoveryData discData = new BasicDiscoveryData(deviceInfo.SerialNumber,
                deviceInfo.IPAddress,
                deviceInfo.DeviceName,
                deviceInfo.DeviceFamily,
                deviceInfo.DeviceType,
                deviceInfo.Version,
                deviceInfo.AuthenticationPort);

            DataTunnelCommon.EStatusValue status = DataTunnelCommon.EStatusValue.Failure;
            OnDispatcher(() =>
            {
                status = _dataTunnel.ConnectToDevice_S(CalsaFen.C1LocatorCommon.EDeviceType.eEPP500, ConnectionString, packet, userName, password, discData);
            });

            if (status == DataTunnelCommon.EStatusValue.Pending)
            {
                _connectionPending = true;
                UIServices.SetBusyState();
                return true;
            }

            LoggerService.GetLogger().Warn("[GRCommMgr][Connect] The handler answered {0}", status);
            _deviceInfo = null;
            C1MessageBox.Show(Resources.FailToConnectMsg, Resources.FailToConnectDlgTitle);
            return false;
        }

        /// <summary>
        /// A user's disconnect tells the unit before the tunnel closes. The event is posted to run
        /// later, and the device is cleared before it runs.
        /// </summary>
        public void Disconnect(bool userInitiated)
        {
            if (_deviceInfo != null)
            {
                if (userInitiated)
                {
                    C1Packet.SPacket packet = new CDisconnect().GetPacketData();
                    string connectionString = ConnectionString;
                    OnDispatcher(() =>
                    {
                        _dataTunnel.SendCommandToDevice_S(connectionString, DataTunnelCommon.EDataType.Command, packet);
                        Thread.Sleep(200);
                        _dataTunnel.DisconnectFromDevice(connectionString);
                    });
                }

                if (StackDisconnectEvt != null)
                {
                    PostToDispatcher(() => StackDisconnectEvt(userInitiated));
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
        /// Closes the session while the tunnel can still send the disconnect packet, then detaches
        /// and disposes the tunnel and stops the queue threads.
        /// </summary>
        public void ShutDown()
        {
            Disconnect(true);
            OnDispatcher(() =>
            {
                if (_dataTunnel != null)
                {
                    _dataTunnel.LiveDataReceive -= LiveValuesFileHandler;
                    _dataTunnel.DataReceived_S -= DataTunnelDataReceivedHandler;
                    _dataTunnel.DeviceDisconnected_S -= HandleDisconnectEvent;
                    IDisposable disposableDataTunnel = _dataTunnel as IDisposable;
                    if (disposableDataTunnel != null)
                    {
                        disposableDataTunnel.Dispose();
                    }
                }
            });
            _quitThreads = true;

            _dataTunnel = null;
        }

        /// <summary>
        /// Sends the solution file to the unit; its answer comes later as a SetSystemFile reply.
        /// </summary>
        public bool PushSDF(byte[] cKernelByteArray, string sdfFileName)
        {
            CSetSystemFileCmd cSetSystemFileCmd = new CSetSystemFileCmd();
            cSetSystemFileCmd.BinaryFilename = System.IO.Path.GetFileName(sdfFileName);
            cSetSystemFileCmd.SDFValueArrayLength = (uint)cKernelByteArray.Length;
            cSetSystemFileCmd.SDFValueArray = cKernelByteArray;
            C1Packet.SPacket packet = cSetSystemFileCmd.GetPacketData();

            if (_deviceInfo == null)
            {
                return false;
            }

            DataTunnelCommon.EStatusValue status = DataTunnelCommon.EStatusValue.Failure;
            OnDispatcher(() =>
            {
                status = _dataTunnel.SendCommandToDevice_S(ConnectionString, DataTunnelCommon.EDataType.Command, packet);
            });
            return Sent(status);
        }

        /// <summary>
        /// pullToLoad goes with the file to its subscribers; it stays in effect until the next
        /// system file arrives, and then it returns to true.
        /// </summary>
        public bool PullSDFRequest(ref string errorString, bool pullToLoad)
        {
            _pullToLoad = pullToLoad;

            if (_deviceInfo == null)
            {
                return false;
            }

            C1Packet.SPacket packet = new CGetSystemFileCmd().GetPacketData();
            DataTunnelCommon.EStatusValue status = DataTunnelCommon.EStatusValue.Failure;
            OnDispatcher(() =>
            {
                status = _dataTunnel.SendCommandToDevice_S(ConnectionString, DataTunnelCommon.EDataType.Command, packet);
            });
            return Sent(status);
        }

        /// <summary>
        /// Runs the configuration's macro, then the device 0 name taken from the last pulled file
        /// (MYDEVICE when it had none), as the handler activates a pushed solution.
        /// </summary>
        public void ActivateConfig()
        {
            foreach (string configurationName in new[] { "Audio_Config_1_Run", "MYDEVICE" })
            {
                CRunCommand runCommand = new CRunCommand()
                {
                    CommandName = configurationName,
                    CommandType = 0,
                };
                if (configurationName == "MYDEVICE" && !string.IsNullOrEmpty(_savedSDFDevice0Name))
                {
                    runCommand.CommandName = _savedSDFDevice0Name;
                }

                _dataTunnel.SendCommandToDevice_S(ConnectionString, DataTunnelCommon.EDataType.Command, runCommand.GetPacketData());
            }
        }

        /// <summary>
        /// The name of the file's device at index, empty when it has none, null when the data is
        /// no file container.
        /// </summary>
        private static string GetDeviceName(byte[] sdfData, int device)
        {
            if (sdfData == null)
                return "";
            uint packetDataIndex = 0;
            C1Packet.SPacket sPacket = C1Packet.ByteArrayToPacket(sdfData, ref packetDataIndex);
            CFileContainer fileContainer = new CFileContainer();
            if (!fileContainer.SetPacketData(sPacket))
                return null;

            CKernel kernel = fileContainer.Kernel;
            if (kernel != null && kernel.Devices != null && kernel.Devices.Length > device && !string.IsNullOrWhiteSpace(kernel.Devices[device].Name))
                return kernel.Devices[device].Name;

            return "";
        }

        public bool GetStackTime()
        {
            CStackDateTimeCmd stackDateTimeCmd = new CStackDateTimeCmd();
            stackDateTimeCmd.ToDevice = false;
            return SendCommand(stackDateTimeCmd.GetPacketData());
        }

        /// <summary>
        /// The unit keeps whole seconds counted from 0001-01-01; a fraction of a second is dropped.
        /// </summary>
        public bool SetStackTime(DateTime dateTime)
        {
            CStackDateTimeCmd stackDateTimeCmd = new CStackDateTimeCmd();
            stackDateTimeCmd.Time = (UInt64)new TimeSpan(dateTime.Ticks).TotalMilliseconds / 1000;
            stackDateTimeCmd.ToDevice = true;
            return SendCommand(stackDateTimeCmd.GetPacketData());
        }

        /// <summary>
        /// Asks the handler for the unit's Dante name labels, which come back through
        /// DanteNameLabelsEvent.
        /// </summary>
        public void RequestDanteNamespace()
        {
            if (_deviceInfo == null)
                return;

            _dataTunnel.RequestDanteNameSpace(ConnectionString);
        }

        #region subscriptions

        /// <summary>
        /// IDs come from one shared counter that starts at 5000. A type without replies of its own
        /// gets an ID but no subscription, and the method returns false.
        /// </summary>
        public bool SubscribeToIncomingCommands(CommandSubscriptionType commandType,
            IncomingCmdDelegate incomingCmdHandler,
            out uint subscriptionID)
        {
            subscriptionID = _nextSubscriptionID++;
            List<Subscription> list = SubscriptionList(commandType);
            if (list == null)
            {
                return false;
            }
            list.Add(new Subscription(subscriptionID, incomingCmdHandler));
            return true;
        }

        public void UnsubscribeToIncomingCommands(CommandSubscriptionType commandType,
            uint subscriptionID)
        {
            List<Subscription> list = SubscriptionList(commandType);
            if (list != null)
            {
                list.RemoveAll(r => r.SubscriptionID == subscriptionID);
            }
        }

        private List<Subscription> SubscriptionList(CommandSubscriptionType commandType)
        {
            switch (commandType)
            {
                case CommandSubscriptionType.Setting:
                    return _settingSubList;
                case CommandSubscriptionType.EventLog:
                    return _eventLogSubList;
                case CommandSubscriptionType.FirmwareUpdate:
                    return _firmwareSubList;
                case CommandSubscriptionType.NotificationsAndStatusReplies:
                    return _notificationsSubList;
            }
            return null;
        }

        public bool SubscribeToStackDateTime(GetStackDateTimeHandlerDelegate dateTimeDelegate,
            out uint subscriptionID)
        {
            subscriptionID = _nextSubscriptionID++;
            _stackDateTimeSubList.Add(new Subscription(subscriptionID, dateTimeDelegate));
            return true;
        }

        public void UnsubscribeStackDateTime(uint subscriptionID)
        {
            _stackDateTimeSubList.RemoveAll(r => r.SubscriptionID == subscriptionID);
        }

        public void SubscribeIncomingFileEvent(IncomingFileHandlerDelegate incomingFileHandlerDelegate,
            out uint subscriptionID)
        {
            subscriptionID = _nextSubscriptionID++;
            _incomingFilesSubList.Add(new Subscription(subscriptionID, incomingFileHandlerDelegate));
        }

        public void UnSubscribeIncomingFileEvent(uint subscriptionID)
        {
            _incomingFilesSubList.RemoveAll(r => r.SubscriptionID == subscriptionID);
        }

        /// <summary>
        /// Subscribes to the activation of the audio configurations of the physical room.
        /// </summary>
        public bool SubscribeAudioConfigActivationEvts(uint physRoomID, AudioConfigActivationDelegate audioConfigActivationDelegate,
            out uint subscriptionID)
        {
            subscriptionID = _nextSubscriptionID++;
            if (!_audioConfigActivSubDictionary.ContainsKey(physRoomID))
            {
                _audioConfigActivSubDictionary.Add(physRoomID, new List<Subscription>());
            }
            _audioConfigActivSubDictionary[physRoomID].Add(new Subscription(subscriptionID, audioConfigActivationDelegate));
            return true;
        }

        public void UnsubscribeAudioConfigActivationEvts(uint subscriptionID)
        {
            foreach (List<Subscription> list in _audioConfigActivSubDictionary.Values)
            {
                list.RemoveAll(r => r.SubscriptionID == subscriptionID);
            }
        }

        /// <summary>
        /// Calls each subscriber with the arguments on the UI dispatcher, later.
        /// </summary>
        private static void PostToSubscribers(List<Subscription> subscriptions, params object[] args)
        {
            foreach (Subscription sub in subscriptions.ToList())
            {
                PostToDispatcher(() => sub.SubscriptionDelegate.DynamicInvoke(args));
            }
        }

        #endregion subscriptions

        public IEnumerable<string> FirmwareVersions()
        {
            if (_sessionInfo != null && _sessionInfo.VTable != null && _sessionInfo.VTable.VTableDevice != null)
            {
                return _sessionInfo.VTable.VTableDevice.Select(r => r.Version);
            }
            return null;
        }

        private void _sessionInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (SessionInfoPropertyChanged != null)
            {
                SessionInfoPropertyChanged(sender, e);
            }
        }

        /// <summary>
        /// Called by the tunnel as an IProgress&lt;uint&gt;; ReportProgress's subscribers are
        /// called on the UI thread.
        /// </summary>
        public void Report(uint progress)
        {
            if (ReportProgress != null)
            {
                PostToDispatcher(() => ReportProgress(progress));
            }
        }

        /// <summary>
        /// Dante name labels go to their own event; every other live values file goes to
        /// LiveValuesFileEvent.
        /// </summary>
        private void LiveValuesFileHandler(string connectionString, CalsaFen.C1LocatorCommon.EDeviceType devType,
            DataTunnelCommon.EStatusValue status, DataTunnelCommon.EDataType dataType, IEnumerable<C1Packet.SPacket> liveValue, LiveValuesType liveValuesType)
        {
            if (liveValuesType == LiveValuesType.DanteNameLabels)
            {
                if (DanteNameLabelsEvent != null)
                {
                    PostToDispatcher(() => DanteNameLabelsEvent(liveValue, liveValuesType));
                }
            }
            else if (LiveValuesFileEvent != null)
            {
                PostToDispatcher(() => LiveValuesFileEvent(liveValue, liveValuesType));
            }
        }

        /// <summary>
        /// Raised by the tunnel when the link drops; a drop after a reset, a file push or a version
        /// request reads as expected.
        /// </summary>
        private void HandleDisconnectEvent(string disconnectMessage)
        {
            _isConnected = false;

            LoggerService.GetLogger().Warn("[GRCommunicationManager:HandleDisconnectEvent]: " + disconnectMessage);

            if (_deviceInfo != null && StackDisconnectEvt != null)
            {
                bool rebooting = _rebooting;
                PostToDispatcher(() => StackDisconnectEvt(rebooting));
            }
            _pullToLoad = true;
            _rebooting = false;
        }

        /// <summary>
        /// Any status other than success skips the reply; a failure reports a failed connection.
        /// Set-values are queued and spread out by the incoming thread; every other reply is
        /// processed at once on the dispatcher.
        /// </summary>
        private void DataTunnelDataReceivedHandler(string connectionString, CalsaFen.C1LocatorCommon.EDeviceType devType,
            DataTunnelCommon.EStatusValue status, DataTunnelCommon.EDataType dataType,
            C1Packet.SPacket sPacket)
        {
            if (status != DataTunnelCommon.EStatusValue.Success)
            {
                if (status == DataTunnelCommon.EStatusValue.Failure && StackConnectEvt != null)
                {
                    string ipAddress = _deviceInfo != null ? _deviceInfo.IPAddress : string.Empty;
                    PostToDispatcher(() => StackConnectEvt(false, null, ipAddress, ConnectionErrorType.unableToConnectError));
                }
            }
            else if ((EPayloadType)sPacket.Payload.Header.PayloadType == EPayloadType.SetValue)
            {
                _incomingQueue.AddItem(sPacket, RoomRSmartQueue.EPriority.High);
            }
            else
            {
                OnDispatcher(() => DataTunnelDataReceivedHandlerProcessor(sPacket));
            }
        }

        /// <summary>
        /// Hands a reply to the subscribers of its kind. Set-values and the replies the manager does
        /// not handle itself reach their subscribers at once; the rest are posted.
        /// </summary>
        private void DataTunnelDataReceivedHandlerProcessor(C1Packet.SPacket sPacket)
        {
            ILogger Log = LoggerService.GetLogger();
            var commandData = Decoders.CommandDecoder(sPacket);
            if (commandData == null)
            {
                Log.Error("[GRCommMgr][DataTunnelDataReceivedHandlerProcessor] Received a unknown type {0} packet from handler", sPacket.Payload.Header.PayloadType);
                return;
            }

            Log.Debug("[GRCommMgr][DataTunnelDataReceivedHandlerProcessor] Received a {0} message from handler", commandData.Item1);

            try
            {
                switch (commandData.Item1)
                {
                    case EPayloadType.Connect:
                        // The answer to the login Connect sent is acted on only while it is
                        // pending; later Connect replies are ignored.
                        if (_connectionPending)
                        {
                            _connectionPending = false;
                            ProcessConnectReply((CConnect)commandData.Item2);
                        }
                        break;

                    case EPayloadType.SetValue:
                        InvokeSubscribers(_settingSubList, sPacket);
                        InvokeSubscribers(_notificationsSubList, sPacket);
                        break;

                    case EPayloadType.GetSystemFile:
                        CGetSystemFileCmd cGetSystemFileCmd = (CGetSystemFileCmd)commandData.Item2;
                        // Each pull gets its reply, a failed one included; the flag goes with it
                        // and then returns to true.
                        PostToSubscribers(_incomingFilesSubList, DupeSPacket(ref sPacket), cGetSystemFileCmd.BinaryFilename, _pullToLoad);
                        _pullToLoad = true;
                        if (cGetSystemFileCmd.SuccessStatus)
                        {
                            _savedSDFDevice0Name = GetDeviceName(cGetSystemFileCmd.SystemFile, 0);
                        }
                        break;

                    case EPayloadType.SetSystemFile:
                        CSetSystemFileCmd cSetSystemFileCmd = (CSetSystemFileCmd)commandData.Item2;
                        if (cSetSystemFileCmd.SuccessStatus)
                        {
                            Log.Debug("CommMgr received SDF {0}", cSetSystemFileCmd.BinaryFilename);
                        }
                        else
                        {
                            Log.Fatal("Failed to push SDF file: " + cSetSystemFileCmd.BinaryFilename);
                        }
                        break;

                    case EPayloadType.GetLiveValues:
                        CGetLiveValues liveValues = (CGetLiveValues)commandData.Item2;
                        if (LiveValuesFilesReceivedEvt != null)
                        {
                            PostToDispatcher(() => LiveValuesFilesReceivedEvt(liveValues.SuccessStatus));
                        }
                        break;

                    case EPayloadType.GetLog:
                        PostToSubscribers(_eventLogSubList, DupeSPacket(ref sPacket));
                        break;

                    case EPayloadType.FirmwareUpdate:
                        PostToSubscribers(_firmwareSubList, DupeSPacket(ref sPacket));
                        break;

                    case EPayloadType.RunCommand:
                        CRunCommand runCommand = (CRunCommand)commandData.Item2;
                        if (RunCommandArrivedEvent != null)
                        {
                            PostToDispatcher(() => RunCommandArrivedEvent(runCommand));
                        }
                        break;

                    case EPayloadType.StackDateTimeCmd:
                        // The inverse of SetStackTime: seconds to 100 ns ticks.
                        CStackDateTimeCmd cStackDateTimeCmd = new CStackDateTimeCmd();
                        cStackDateTimeCmd.SetPacketData(sPacket);
                        PostToSubscribers(_stackDateTimeSubList, new DateTime((long)cStackDateTimeCmd.Time * 1000 * 10000));
                        break;

                    default:
                        InvokeSubscribers(_notificationsSubList, sPacket);
                        break;
                }
            }
            catch (Exception e)
            {
                Log.Error("[GRCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Error {1}", commandData.Item1, e.ToString());
            }
        }

        /// <summary>
        /// A successful login connects the session: the session info is renewed, StackConnectEvt
        /// tells the unit and its address, and the unit's solution file is asked for to load.
        /// </summary>
        private void ProcessConnectReply(CConnect cConnect)
        {
            string ipAddress = _deviceInfo != null ? _deviceInfo.IPAddress : string.Empty;
            if (!cConnect.SuccessStatus)
            {
                if (StackConnectEvt != null)
                {
                    PostToDispatcher(() => StackConnectEvt(false, null, ipAddress, ConnectionErrorType.authenticationError));
                }
                return;
            }

            _isConnected = true;
            _sessionInfo.RequestUpdates(true);
            if (StackConnectEvt != null)
            {
                IDiscoveryDeviceInfo deviceInfo = _deviceInfo;
                PostToDispatcher(() => StackConnectEvt(true, deviceInfo, ipAddress, ConnectionErrorType.noError));
            }

            string errorString = string.Empty;
            if (!PullSDFRequest(ref errorString, true))
            {
                LoggerService.GetLogger().Error("Request for sdf failed to be sent.");
            }
        }

        private static void InvokeSubscribers(List<Subscription> subscriptions, C1Packet.SPacket sPacket)
        {
            foreach (Subscription sub in subscriptions.ToList())
            {
                sub.SubscriptionDelegate.DynamicInvoke(sPacket);
            }
        }

        /// <summary>
        /// Serialising the packet and parsing it back gives a copy that the subscribers called
        /// later do not share with the tunnel.
        /// </summary>
        private static C1Packet.SPacket DupeSPacket(ref C1Packet.SPacket sPacket)
        {
            byte[] packetAsByteArray = C1Packet.PacketToByteArray(sPacket);
            uint dataIndex = 0;
            return C1Packet.ByteArrayToPacket(packetAsByteArray, ref dataIndex);
        }

        /// <summary>
        /// Runs on its own thread: one queued packet at a time goes to the tunnel on the UI
        /// dispatcher, then the thread pauses OUTGOING_QUEUE_RATE ms.
        /// </summary>
        private void OutgoingQueue()
        {
            while (!_quitThreads)
            {
                var packet = _outgoingQueue.GetNextItem();
                if (packet != null)
                {
                    OnDispatcher(() => SendCommandToDataTunnel(packet.Value));
                    Thread.Sleep(OUTGOING_QUEUE_RATE);
                }
                else
                {
                    Thread.Sleep(5);
                }
            }
        }

        /// <summary>
        /// A disconnect can clear the device between queueing and sending; then nothing is sent.
        /// </summary>
        private void SendCommandToDataTunnel(C1Packet.SPacket commandByteArray)
        {
            if (_dataTunnel == null || _deviceInfo == null)
            {
                LoggerService.GetLogger().Debug("[GRCommMgr][SendCommandToDataTunnel] Unable to send command without a connected unit.");
                return;
            }
            _dataTunnel.SendCommandToDevice_S(ConnectionString, DataTunnelCommon.EDataType.Command, commandByteArray);
        }

        /// <summary>
        /// Mirrors OutgoingQueue for incoming set-values: each is processed on the dispatcher, then
        /// the thread waits INCOMING_QUEUE_RATE ms, so a burst of value changes is spread out.
        /// </summary>
        private void IncomingQueue()
        {
            while (!_quitThreads)
            {
                var packet = _incomingQueue.GetNextItem();
                if (packet != null)
                {
                    OnDispatcher(() => DataTunnelDataReceivedHandlerProcessor(packet.Value));
                    Thread.Sleep(INCOMING_QUEUE_RATE);
                }
                else
                {
                    Thread.Sleep(5);
                }
            }
        }
    }
}
