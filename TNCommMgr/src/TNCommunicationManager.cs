/*
 * Manages one authenticated link to a stack through an EPA device handler tunnel: it connects and
 * disconnects, sends commands, pulls and pushes the system file (SDF), and turns each received
 * packet into events or subscriber callbacks. Received packets enter
 * DataTunnelDataReceivedHandler. SetValue packets are queued for a background thread that hands
 * them one at a time to the switch in DataTunnelDataReceivedHandlerProcessor, and every other type
 * reaches that switch at once on the WPF dispatcher. Subscribers are kept as ID and delegate pairs
 * and called by DynamicInvoke, many of them queued on the dispatcher. Connect must succeed before
 * an authentication reply is acted on, and that reply starts the SDF pull unless the unit's major
 * version is 1, 2 or 3. ShutDown comes last: it disconnects, releases the tunnel and stops both
 * queue threads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using BrilaTor;
using Common;
using Common.Helpers;
using Common.Interfaces;
using MeterMgr;
using MeterMgr.Interfaces;
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using RoomRSmartQ;
using TNCommMgr.Interfaces;
using static RmrProtocol_V10.C1Packet;
using EDataType = BrilaTor.DataTunnelCommon.EDataType;
using EStatusValue = BrilaTor.DataTunnelCommon.EStatusValue;

namespace TNCommMgr
{
    /// <summary>
    /// Several interfaces share one state here. ICommunicationManager members whose signatures
    /// differ from the public ones are implemented explicitly further down; they forward to the
    /// public members and decode packets into IRCommand objects on the way.
    /// </summary>
    public class TNCommunicationManager : IProgress<uint>, ICommunicationManager, IMeterManager, ITNRequestExternalDeviceNamespace, IRFScanDataProvider, IReceiveStackNetworkInfo
    {
        /// <summary>
        /// Raised through the dispatcher with true, the discovery info and noError when the
        /// authentication reply succeeds. It is raised with false, no device info and an error kind
        /// when that reply fails or when the tunnel reports the stack unreachable.
        /// </summary>
        public event ConnectionEventDelegate StackConnectEvt;
        public event RmrProtocol_V10.LiveValuesFilesReceivedDelegate LiveValuesFilesReceivedEvt;
        /// <summary>
        /// Raised with the userInitiated flag from Disconnect, and with the rebooting flag when the
        /// tunnel reports a lost link.
        /// </summary>
        public event RmrProtocol_V10.DisconnectEventDelegate StackDisconnectEvt;
        /// <summary>
        /// Raised directly, not queued, when the stack answers a push that PushSDF started. It
        /// hands back the pushed bytes, the reset flag and the two device property arrays that were
        /// stored at push time.
        /// </summary>
        public event FileUploadStatusEvt FileUploadStatus;
        public event ProgressEvent ReportProgress;
        /// <summary>
        /// Raised when a pulled system file is empty, right after SessionInfo.HasSolution is set
        /// false.
        /// </summary>
        public event ConnectionWithoutSDF ConnectionWithoutSDFEvent;
        /// <summary>
        /// Carries the raw live-value packets of every live-values type except Dante discovery,
        /// which goes to DanteNameLabelsEvent instead.
        /// </summary>
        public event LiveValuesFileArrival LiveValuesFileEvent;
        public event DanteNameLabelsFileArrival DanteNameLabelsEvent;
        public event RunCommandArrived RunCommandArrivedEvent;
        public event CommunicationTestDelegate CommunicationTestEvent;
        public event PropertyChangedEventHandler SessionInfoPropertyChanged;
        public event RmrProtocol_V10.DividerChangedEventDelegate DividerChangedEvent;
        public event PartitionPresetChangedDelegate PartitionPresetChangedEvent;
        public event SystemResetDelegate SystemResetEvent;
        public event StackChangedDelegate StackChangedEvent;
        /// <summary>
        /// Raised synchronously with the whole identify list after each Identify reply, whether or
        /// not that reply matched a unit.
        /// </summary>
        public event LocateEventDelegate LocateEvent;
        /// <summary>
        /// Raised by the StackProjectName setter with each new name.
        /// </summary>
        public event StackProjectFileNameUpdateDelegate StackProjectFileNameUpdate;

        /// <summary>
        ///     RF Scan Data event receiver
        /// </summary>
        public event RFScanDataDelegate RFScanDataEvent;

        /// <summary>
        ///     Get Stack Network Info event receiver
        /// </summary>
        public event ReceiveStackNetworkInfoDelegate GetStackNetworkInfoEvent;

        /// <summary>
        /// Pause in milliseconds after each packet a queue thread handles; both loops use it, so
        /// each handles at most about five packets a second.
        /// </summary>
        private const int OUTGOING_QUEUE_RATE = 200;
        private const int INCOMING_QUEUE_RATE = 200;
        /// <summary>
        /// Carries all traffic. ShutDown disposes it and sets it to null, after which
        /// SendCommandToDataTunnel returns false instead of sending.
        /// </summary>
        private EPADeviceHandler.EPADeviceHandler _dataTunnel;
        /// <summary>
        /// Value handed to file subscribers with the next pulled SDF. PullSDFRequest sets it, and
        /// it returns to true after each non-empty file and on each disconnect, so a false applies
        /// to one pull only.
        /// </summary>
        private bool _pullToLoad = true;
        /// <summary>
        /// Set by Connect once the tunnel link is up. A ConnectAuthResp is acted on only while it
        /// is set, and any such reply clears it.
        /// </summary>
        private bool _connectionPending;
        //Using Lists for subscription tables instead of ordered dictionary.
        //There can be multiple objects subscribed per event "type" in some cases 
        private List<Subscription> _commandSetValueMatrixSubList;
        /// <summary>
        /// File subscribers are called with the packet, the file name, the pull-to-load flag and a
        /// firmware-compatible flag.
        /// </summary>
        private List<Subscription> _incomingFilesSubList;
        private List<Subscription> _incomingLogFileSubList;
        /// <summary>
        /// Filled by SubscribeProgressEvent and read by Report.
        /// </summary>
        private readonly List<Subscription> _progressSubList;
        private List<Subscription> _firmwareSubList;
        private readonly List<Subscription> _stackDateTimeSubList;
        private readonly List<Subscription> _danteChannelNamesSubList;
        /// <summary>
        /// Lists kept per physical room; a room's list is created on its first subscription.
        /// </summary>
        private Dictionary<uint, List<Subscription>> _paritionActivSubDictionary;
        private readonly Dictionary<uint, List<Subscription>> _audioConfigActivSubDictionary;
        /// <summary>
        /// Next subscription ID, starting at 5000. Subscribe methods hand out its value and
        /// post-increment it, so three SubscribeToIncomingCommands calls in a row get 5000, 5001
        /// and 5002.
        /// </summary>
        private uint _nextSubscriptionID = 5000;
        /// <summary>
        /// True from a successful authentication reply that found a StackConnectEvt listener until
        /// the next disconnect of either kind.
        /// </summary>
        private bool _isConnected;
        /// <summary>
        /// Bytes of the SDF awaiting the stack's push reply. A non-null value is what lets the
        /// SetSystemFile reply raise FileUploadStatus, and that reply clears it.
        /// </summary>
        private byte[] _pushedSDFByteArray;
        /// <summary>
        /// Stored by PushSDF together with the two device property arrays below and returned
        /// unchanged through FileUploadStatus.
        /// </summary>
        private bool _stackResetOnSuccessfulPushRequired;
        private CTimpDeviceProps[] _stackOldTimpDeviceProps;
        private CTimpDeviceProps[] _stackNewTimpDeviceProps;
        private bool _RunMasterInit = true;
        /// <summary>
        /// Name of device 0 in the last pushed or pulled SDF, or empty if that file had none;
        /// ActivateConfig runs a command by this name.
        /// </summary>
        private string _savedSDFDevice0Name;
        private string _stackProjectName;
        /// <summary>
        /// Holds SetValue packets between the receive handler and the incoming thread.
        /// </summary>
        private RoomRSmartQueue _incomingQueue;
        private RoomRSmartQueue _outgoingQueue;
        private Thread _outgoingThread;
        private Thread _incomingThread;
        /// <summary>
        /// Both queue loops test this on each pass and end once ShutDown sets it.
        /// </summary>
        private bool _quitThreads;
        /// <summary>
        /// Set when a reboot or connect request is sent and cleared after the next lost link, which
        /// passes its value to StackDisconnectEvt listeners.
        /// </summary>
        private bool _rebooting;

        #region public calls 

        /// <summary>
        /// Constructor
        /// </summary>
        public TNCommunicationManager()
        {
            // The tunnel's live-data event is hooked once the lists are built, whether or not a
            // WPF application exists.
            _dataTunnel = new EPADeviceHandler.EPADeviceHandler();

            // A tunnel that provides progress receives this manager as its IProgress<uint> sink,
            // so the tunnel's progress values arrive in Report.
            var progress = _dataTunnel as IProgressProvider;
            if (progress != null)
            {
                progress.Receive(this);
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

            //only in wpf
            if (System.Windows.Application.Current == null)
            {
                // Without a WPF application the constructor stops here: no receive or disconnect
                // handlers are attached, no queues or threads exist, and SessionInfo and MeterMgr
                // stay null.
                return;
            }

            // The receive and disconnect handlers are attached synchronously on the dispatcher
            // thread before the queue threads start.
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                //kind of inelegant, but necessary to get VS2012 to allow loading of the AuthenticationMessage
                //type for serialization
                new CDiscovery().GetPacketData();
                _dataTunnel.DataReceived_S += DataTunnelDataReceivedHandler;
                _dataTunnel.DeviceDisconnected_S += HandleDisconnectEvent;
            });

            // The queues are created before their threads start, since each loop reads its queue
            // straight away.
            _outgoingQueue = new RoomRSmartQueue();
            _incomingQueue = new RoomRSmartQueue();

            // The outgoing thread drains _outgoingQueue and the incoming thread drains the
            // SetValue packets the receive handler queued; both poll every 5 ms while idle.
            ThreadStart tsOut = OutgoingQueue;
            _outgoingThread = new Thread(tsOut) {Name = "OutgoingThread", Priority = ThreadPriority.Normal};
            _outgoingThread.Start();

            ThreadStart tsIn = IncomingQueue;
            _incomingThread = new Thread(tsIn) { Name = "IncomingThread", Priority = ThreadPriority.Normal };
            _incomingThread.Start();


            // SessionInfo gets a reference to this manager, and its property changes are re-raised
            // as SessionInfoPropertyChanged.
            SessionInfo = new TNSessionInfo(this);

            SessionInfo.PropertyChanged += _sessionInfo_PropertyChanged;

            // Built last, after SessionInfo exists.
            MeterMgr = new MeterManager(this);
        }


        /// <summary>
        /// Property: Make the protocol layer of the communication manager available.
        /// </summary>
        public MeterManager MeterMgr { get; private set; }

        /// <summary>
        /// Property: Make the session info available.
        /// </summary>
        public TNSessionInfo SessionInfo { get; private set; }

        /// <summary>
        /// Property: the connected stack's device table
        /// </summary>
        public CVTable VTable => SessionInfo?.VTable;

        public CheckFirmwareVersionsReturn CheckFirmwareVersions() => SessionInfo.CheckFirmwareVersions();

        public bool CheckForBadFirmware() => SessionInfo.CheckForBadFirmware();

        /// <summary>
        /// The locate state of each unit an identify reply named.
        /// </summary>
        public List<IdentifyData> IdentifyInfo => SessionInfo.IdentifyInfo;

        public List<HDLCommMgr.LocalModel.NetworkData> GetNetworkInfo(string serialNumber) => SessionInfo.GetNetworkInfo(serialNumber);

        /// <summary>
        /// The name of the project file the stack holds, as the last pulled system file named it.
        /// </summary>
        public string StackProjectName
        {
            get { return _stackProjectName; }
            // Every assignment raises StackProjectFileNameUpdate, even when the name is unchanged.
            // In this class only a non-empty pulled SDF that needs no conversion sets it.
            private set
            {
                _stackProjectName = value;
                StackProjectFileNameUpdate?.Invoke(value);
            }
        }

        public int GetMaxSupportedFirmwareVersion() => _dataTunnel.GetMaxSupportedFirmwareVersion();

        /// <summary>
        /// Property: Discovery info
        /// </summary>
        public IDiscoveryDeviceInfo DiscoveryInfo { get; private set; }

        /// <summary>
        /// Send a command to the Stack
        /// </summary>
        /// <param name="commandByteArray"></param>
        /// <returns></returns>
        public bool SendCommand(SPacket commandByteArray)
        {
            
            // Same as SendCommandToStack; SetStackTime and GetStackTime use this name.
            return SendCommandToStack(commandByteArray);
        }

        /// <summary>
        /// Addresses the bare IP address from DiscoveryInfo, as PullSDFRequest does. PushSDF,
        /// Disconnect, ActivateConfig and the outgoing thread address IP:port instead.
        /// </summary>
        public bool SendCommandToStack(SPacket commandByteArray)
        {
            // Stays ParameterError unless the synchronous send overwrites it.
            EStatusValue status = EStatusValue.ParameterError;
            string connectedDeviceIP = string.Empty;

            if (DiscoveryInfo != null)
                connectedDeviceIP = DiscoveryInfo.IPAddress;

            // With no DiscoveryInfo the address stays empty and nothing is sent.
            if (connectedDeviceIP == string.Empty)
                return false;

            if (commandByteArray.Payload.Header.PayloadType == (byte) EPayloadType.RebootReq)
                _rebooting = true;

            // Reboot and connect requests are sent synchronously on the dispatcher, and their
            // status decides the result. _rebooting is set before the send, so the link loss that
            // follows is reported to StackDisconnectEvt listeners as expected.
            if (commandByteArray.Payload.Header.PayloadType == (byte)EPayloadType.RebootReq ||
                commandByteArray.Payload.Header.PayloadType == (byte)EPayloadType.ConnectReq)
            {
                _rebooting = true;
                System.Windows.Application.Current.Dispatcher.Invoke(() =>
                {
                    status = _dataTunnel.SendCommandToDevice_S(connectedDeviceIP, EDataType.Command, commandByteArray,true);
                });

                return (status == EStatusValue.Success) || (status == EStatusValue.Success_ResidueData);

            }
            else
            {
                // Every other command is queued on the dispatcher and the method returns true at
                // once. True therefore means only that an address was known, not that the send
                // worked.
                System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    _dataTunnel.SendCommandToDevice_S(connectedDeviceIP, EDataType.Command, commandByteArray, true);
                }));

                return true;
            }
        }

        /// <summary>
        /// Sends C1 protocol for getting Box IP Address property.
        /// </summary>
        /// <param name="id"></param>
        public void GetBoxIpAddress(CLocationID id)
        {

            // Asks for the CurrentIPAddress property of the given location as a one-byte BYTE
            // value. The method returns nothing, so any answer arrives through the receive path.
            CGetValue getIp = new CGetValue
            {
                LocationID = id,
                PropertyID = CTimpDeviceProps.CurrentIPAddress_PropertyID,
                PropertyTypeID = CPropertyTypeDefinition.BYTE,
                ValueArrayLength = 1,
                ValueArray = new byte[1]
            };

           SendCommandToStack(getIp.GetPacketData());
        }


        /// <summary>
        /// Initializes communication with the device specified
        /// </summary>
        public void InitializeStackCommunication(CKernel stackKernel, Dictionary<string, RmrProtocol_V10.Constants.EDataType> groupNameTypeDictionary)
        {
            // Runs synchronously on the dispatcher; a tunnel without IConversionDataTunnel is left
            // unchanged.
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                //Subscribe to live values updates and initialize the conversion from serialized data to live values in the EPADeviceHandler
                var datatunnelWithConverstion = _dataTunnel as IConversionDataTunnel;
                if (datatunnelWithConverstion != null)
                {
                    datatunnelWithConverstion.Kernel = stackKernel;
                    datatunnelWithConverstion.GroupTypes = groupNameTypeDictionary;
                }
            });
        }

        /// <summary>
        /// Break the communication link.
        /// </summary>
        public void Disconnect(bool userInitiated)
        {
            // When no stack is known, only the connected and pull flags below are reset.
            if (DiscoveryInfo != null)
            {
                //remove any Meter Operators that may be using the Meter Manager bound device
                MeterMgr.RemoveAll();

                // A user disconnect sends CDisconnect as EmphaticStr to IP:port, waits 200 ms, and
                // then closes the link. All of this runs in one synchronous dispatcher call, so
                // DiscoveryInfo is still set while it runs.
                if (userInitiated)
                {
                    CDisconnect sPacketStruct = new CDisconnect();
                    SPacket sp = sPacketStruct.GetPacketData();

                    System.Windows.Application.Current.Dispatcher.Invoke(() =>
                    {
                        _dataTunnel.SendCommandToDevice_S(
                            string.Format("{0}:{1}", DiscoveryInfo.IPAddress, DiscoveryInfo.AuthenticationPort),
                            EDataType.EmphaticStr, sp);
                        Thread.Sleep(200);
                        _dataTunnel.DisconnectFromDevice(string.Format("{0}:{1}", DiscoveryInfo.IPAddress,
                            DiscoveryInfo.AuthenticationPort));
                    });
                }


                // Listeners receive userInitiated. The call is queued, so they run after
                // DiscoveryInfo has been cleared below.
                if (StackDisconnectEvt != null)
                {
                    //tell anyone who's listening that we are disconnecting
                    System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        StackDisconnectEvt(userInitiated);
                    }));
                }

                // Once this is cleared, SendCommandToStack and PullSDFRequest return false until
                // the next Connect.
                DiscoveryInfo = null;
            }
            _isConnected = false;
            _pullToLoad = true;
        }

        public bool IsConnected()
        {
            return _isConnected;
        }
        /// <summary>
        /// Send disconnect message to protocol stack.
        /// </summary>
        public void ShutDown()
        {
            // Disconnect runs before the tunnel is disposed, so that it can still send the
            // disconnect packet through it.
            Disconnect(true);
            // Unhooks the tunnel's live-data, receive and disconnect events and disposes the
            // tunnel if it is IDisposable, all on the dispatcher.
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                if (_dataTunnel != null)
                {
                    ((ISendCollectionOfLiveValues)_dataTunnel).LiveDataReceive -= LiveValuesFileHandler;

                    _dataTunnel.DataReceived_S -= DataTunnelDataReceivedHandler;

                    _dataTunnel.DeviceDisconnected_S -= HandleDisconnectEvent;

                    var idisposable = _dataTunnel as IDisposable;
                    if (idisposable != null)
                    {
                        idisposable.Dispose();
                    }

                }

            });
            // The queue loops see this on their next pass and end. Setting the tunnel to null
            // makes SendCommandToDataTunnel return false in the meantime.
            _quitThreads = true;
            _dataTunnel = null;

        }

        /// <summary>
        /// Subscribe for one of the available event notification types. Each notification type class
        /// has an associated delegate signature for the subscribing class to use, described below.
        /// 
        /// In order to support simultaneous subscription by 2+ subscribing classes, each subscription
        /// store the class's instance id and the delegate which it subscribed.
        /// </summary>
        /// <param name="commandType">Command notification type</param>
        /// <param name="incomingCmdHandler">
        /// Delegate signature that consumer class listens on
        /// <param name="subscriptionID">Subscription ID that caller can use to unsubscribe</param>
        /// 
        /// SetValue_Matrix:DelegateCommonSignature
        /// 
        /// Handles incoming notifications for the following commands
        /// CPackCrossPoint 
        /// CPackMatrixMixPoint_P
        /// CPackMatrixMixPointGroup_P
        /// CPackPartitionCrossPoint
        /// CPackPartitionMatrixMixPoint_P
        /// CPackPartitionMatrixMixPointGroup_P
        /// CPackPartitionProperty
        /// CPackProperty
        /// CPackRchGroupCrossPointGroup_P
        /// CPackRelayProperty
        /// CPackRelayVolume
        /// CPackRossNetworkGainProperty
        /// CPackVolume_P
        /// 
        /// GetlogFile:DelegateCommonSignature
        /// 
        /// Handles the incoming notification for the log file
        /// 
        /// FirmwareUpdate:DelegateCommonSignature
        /// 
        /// Handles the incoming notification for the firmware update
        /// </param>
        /// <returns></returns>
        public bool SubscribeToIncomingCommands(CommandSubscriptionType commandType,
            IncomingCmdDelegate incomingCmdHandler, out uint subscriptionID)
        {
            // An ID is taken even when the kind has no case. GetStackDateTime, for example,
            // matches no case, uses up an ID and returns false.
            bool retVal = false;
            subscriptionID = _nextSubscriptionID++;

            switch (commandType)
            {
                case CommandSubscriptionType.SetValue_Matrix:
                    _commandSetValueMatrixSubList.Add(new Subscription(subscriptionID, incomingCmdHandler));
                    retVal = true;
                    break;
                case CommandSubscriptionType.GetlogFile:
                    _incomingLogFileSubList.Add(new Subscription(subscriptionID, incomingCmdHandler));
                    retVal = true;
                    break;
                case CommandSubscriptionType.FirmwareUpdate:
                    _firmwareSubList.Add(new Subscription(subscriptionID, incomingCmdHandler));
                    retVal = true;
                    break;

            }

            return retVal;
        }

        /// <summary>
        /// Date-time subscribers are queued on the dispatcher with the DateTime built from each
        /// GetStackDateTime reply.
        /// </summary>
        public bool SubscribeToStackDateTime(GetStackDateTimeHandlerDelegate dateTimeDelegate, out uint subscriptionID)
        {
            subscriptionID = _nextSubscriptionID++;
            _stackDateTimeSubList.Add(new Subscription(subscriptionID, dateTimeDelegate));
            return true;
        }

        /// <summary>
        /// Unsubscribes from to the incoming commands
        /// </summary>
        /// <param name="commandType"></param>
        ///  <param name="subscriptionID">Subscription ID previously returned when callee has subscribed with 
        /// the service</param>
        public void UnsubscribeToIncomingCommands(CommandSubscriptionType commandType, uint subscriptionID)
        {
            // An unknown ID or an unhandled kind is ignored.
            switch (commandType)
            {
                case CommandSubscriptionType.SetValue_Matrix:
                    Slf.LoggerService.GetLogger().Debug("[TNCommMgr][UnsubscribeToIncomingCommands] UnSubscribing to Incoming Commands");
                    var setValueSub = _commandSetValueMatrixSubList.Find((sub) => (sub.SubscriptionID == subscriptionID));
                    if (setValueSub != null)
                        _commandSetValueMatrixSubList.Remove(setValueSub);

                    break;
                case CommandSubscriptionType.GetlogFile:
                    var getLogfile = _incomingLogFileSubList.Find((i) => (i.SubscriptionID == subscriptionID));
                    if (getLogfile != null)
                        _incomingLogFileSubList.Remove(getLogfile);
                    break;
                case CommandSubscriptionType.FirmwareUpdate:
                    var firmwareSub = _firmwareSubList.Find((i) => (i.SubscriptionID == subscriptionID));
                    if (firmwareSub != null)
                    {
                        _firmwareSubList.Remove(firmwareSub);
                    }
                    break;

            }
        }

        public void UnsubscribeStackDateTime(uint subscriptionID)
        {
            var dateTime = _stackDateTimeSubList.Find((i) => (i.SubscriptionID == subscriptionID));
            if (dateTime != null)
            {
                _stackDateTimeSubList.Remove(dateTime);
            }
        }

        /// <summary>
        /// The handler is stored under physRoomID, and several handlers may share one room.
        /// </summary>
        public bool SubscribePartitionActivationEvts(uint physRoomID, PartitionActivationDelegate partitionActivationHandler, out uint subscriptionID)
        {
            bool retVal = true;
            subscriptionID = _nextSubscriptionID++;//subscriptionID is unused at the moment.

            if (!_paritionActivSubDictionary.ContainsKey(physRoomID))
            {
                _paritionActivSubDictionary.Add(physRoomID, new List<Subscription>());
            }

            _paritionActivSubDictionary[physRoomID].Add(new Subscription(subscriptionID, partitionActivationHandler));
            return retVal;
        }

        /// <summary>
        /// Searches every room for the ID.
        /// </summary>
        public void UnsubscribePartitionActivationEvts(uint subscriptionID)
        {
            RemoveSubscription(_paritionActivSubDictionary, subscriptionID);
        }

        public void UnsubscribeAudioConfigActivationEvts(uint subscriptionID)
        {
            RemoveSubscription(_audioConfigActivSubDictionary, subscriptionID);
        }

        /// <summary>
        /// Subscribe to SDF file arrival.
        /// 
        /// Delegate signature 
        /// void MySDFFileHandler (CGetSystemFileCmd payload)
        /// </summary>
        /// <param name="incomingFileHandlerDelegate">File consumer signature</param>
        /// <param name="subscriptionID"></param>
        public void SubscribeIncomingFileEvent(IncomingFileHandlerDelegate incomingFileHandlerDelegate,
            out uint subscriptionID)
        {
            subscriptionID = _nextSubscriptionID++;
            _incomingFilesSubList.Add(new Subscription(subscriptionID, incomingFileHandlerDelegate));
        }

        /// <summary>
        /// Progress subscribers are called through Report with each value the tunnel reports.
        /// </summary>
        public void SubscribeProgressEvent(ProgressEvent progessDelegate, out uint subscriptionID)
        {
            subscriptionID = _nextSubscriptionID;
            _progressSubList.Add(new Subscription(subscriptionID, progessDelegate));
        }

        /// <summary>
        /// Unsubscribe for SDF File Arrival
        /// </summary>
        /// <param name="subscriptionID">Subscription ID previously returned when subscribed</param>
        public void UnSubscribeIncomingFileEvent(uint subscriptionID)
        {
            // Only the first match is removed. The loop stops right after the removal, so the
            // enumerator never moves on over the changed list.
            foreach (var sub in _incomingFilesSubList)
            {
                if (sub.SubscriptionID == subscriptionID)
                {
                    _incomingFilesSubList.Remove(sub);
                    break;
                }
            }
        }
        #endregion
        /// <summary>
        /// Null when the tunnel does not implement ISerializeTranslation.
        /// </summary>
        public ISerializeTranslation GetConversionDataTunnel()
        {
            return _dataTunnel as ISerializeTranslation;
        }

        

        /// <summary>
        /// Checks each room's list in turn and removes the first subscription with the ID. It then
        /// returns at once, so the changed list is never enumerated again.
        /// </summary>
        private void RemoveSubscription(Dictionary<uint, List<Subscription>> targetSubscriptionDictionary, uint subscriptionID)
        {
            foreach (var dicEntry in targetSubscriptionDictionary)
            {
                foreach (var sub in dicEntry.Value)
                {
                    if (sub.SubscriptionID == subscriptionID)
                    {
                        dicEntry.Value.Remove(sub);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// This method returns the firmware of the current session info.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> FirmwareVersions()
        {
            // Yields each table device's Version lazily; returns null when there is no session,
            // table or device list.
            if (SessionInfo != null && SessionInfo.VTable != null && SessionInfo.VTable.VTableDevice != null)
                return SessionInfo.VTable.VTableDevice.Select(r => r.Version);

            return null;
        }

        /// <summary>
        /// Wrapper around a private static nonnullable event to be fired.
        /// </summary>
        private void SendReportProgress(uint progress)
        {
            // Does nothing when no handler is attached.
            if (ReportProgress != null)
                this.ReportProgress(progress);
        }

        /// <summary>
        /// Called by the tunnel when the link drops. DiscoveryInfo is not cleared here, unlike in
        /// Disconnect.
        /// </summary>
        private void HandleDisconnectEvent(string disconnectMessage)
        {
            _isConnected = false;
            Slf.LoggerService.GetLogger().Warn("[TNCommunicationManager:HandleDisconnectEvent]: " + disconnectMessage);

            if (DiscoveryInfo != null)
            {
                // Listeners receive _rebooting as the argument. This lets them tell a drop caused
                // by a reboot or connect request from any other loss of the link. The flag is then
                // cleared for the next disconnect, so it is copied before the call runs.
                bool rebooting = _rebooting;
                System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    //tell anyone who's listening that we are disconnecting
                    StackDisconnectEvt?.Invoke(rebooting);
                }));
            }
            // The next pulled SDF defaults to pull-to-load again.
            _pullToLoad = true;
            _rebooting = false;
        }

        /// <summary>
        /// Decodes once only to reject unknown packets; the processor decodes the packet again.
        /// </summary>
        private void DataTunnelDataReceivedHandler(string connectionString, CalsaFen.C1LocatorCommon.EDeviceType devType, BrilaTor.DataTunnelCommon.EStatusValue status, BrilaTor.DataTunnelCommon.EDataType dataType, SPacket sPacket)
        {
            Slf.ILogger logger = Slf.LoggerService.GetLogger();

            var decodedPacket = Decoder.CommandDecoder(sPacket);
            if (decodedPacket == null)
            {
                logger.Error("[TNCommMgr][DataTunnelDataReceivedHandler] Received a unknown type {0} packet from handler", sPacket.Payload.Header.PayloadType);
                return;
            }

            logger.Debug("[TNCommMgr][DataTunnelDataReceivedHandler] Received a {0} message from handler", decodedPacket.Item1);

            // A packet with a failed status never reaches the switch. It is handled synchronously
            // on the dispatcher, and only UnReachable produces an event.
            if (status != BrilaTor.DataTunnelCommon.EStatusValue.Success)
            {
                System.Windows.Application.Current.Dispatcher.Invoke(() =>
                {
                    ProcessSystemUpdateMessage(status);
                });
                return;
            }


            // SetValue packets go to the incoming queue, which handles one every 200 ms; every
            // other type is processed at once, synchronously on the dispatcher. For example, ten
            // SetValue packets that arrive together finish about two seconds later.
            if(sPacket.Payload.Header.PayloadType == (byte)EPayloadType.SetValue)
            {
                _incomingQueue.AddItem(sPacket, RoomRSmartQueue.EPriority.Normal);
                return;
            }

            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                DataTunnelDataReceivedHandlerProcessor(sPacket);
            });
            
        }

        /// <summary>
        /// Switches on the payload type. Most cases log start and end and catch and log their own
        /// exceptions, so one bad packet does not reach the caller.
        /// </summary>
        private void DataTunnelDataReceivedHandlerProcessor(SPacket sPacket)
        {
            Slf.ILogger logger = Slf.LoggerService.GetLogger();

            var decodedPacket = Decoder.CommandDecoder(sPacket);
            if (decodedPacket == null)
            {
                logger.Error("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor] Received a unknown type {0} packet from handler", sPacket.Payload.Header.PayloadType);
                return;
            }

            // A payload type with no case is decoded and then dropped.
            switch ((EPayloadType)sPacket.Payload.Header.PayloadType)
            {
                case EPayloadType.SetValue:
                // The unit's other reports that the model's command handlers (TNModelWrappers'
                // TNCmdHandlerWrapperBase and the running-values wrapper) take go to the same
                // subscribers; SetPacketData below leaves the set value untouched for them.
                case EPayloadType.Meter:
                case EPayloadType.AudioPresence:
                case EPayloadType.GatePresence:
                case EPayloadType.PassFilterCmd:
                case EPayloadType.PeqFilterCmd:
                case EPayloadType.ShelvingFilterCmd:
                case EPayloadType.CrossoverFilterCmd:
                case EPayloadType.HornFilterCmd:
                case EPayloadType.NotchFilterCmd:
                case EPayloadType.ClearFilter:
                case EPayloadType.FeedbackControl:
                case EPayloadType.ClearMatrix:
                case EPayloadType.MatrixCmd:
                case EPayloadType.GatingGroupMembership:
                case EPayloadType.ManualCameraCmd:

                    // Each listed type goes to the SetValue/Matrix subscribers as the raw packet,
                    // called synchronously in subscription order. A subscriber that throws ends
                    // the loop, and the subscribers after it miss that packet.
                    CSetValue setValue = new CSetValue();
                    setValue.SetPacketData(sPacket);

                    try
                    {
                        if (_commandSetValueMatrixSubList.Count > 0)
                        {
                            foreach (var sub in _commandSetValueMatrixSubList)
                            {
                                sub.SubscriptionDelegate.DynamicInvoke(new object[] { sPacket });
                            }

                        }
                    }
                    catch (Exception e)
                    {
                        logger.Error("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Error {1}", (EPayloadType)sPacket.Payload.Header.PayloadType, e.ToString());
                    }

                    break;

                // Acted on only after Connect has set _connectionPending; a reply at any other
                // time is only logged.
                case EPayloadType.ConnectAuthResp:
                    if (_connectionPending)
                    {
                        try
                        {
                            CConnect sConnection = new CConnect();
                            sConnection.SetPacketData(sPacket); //this all about memory management ...if the destination is already big enough, then don't allocate more memery.

                            // On success, setting the connected flag and requesting session
                            // updates both depend on a StackConnectEvt listener being present. The
                            // listener itself runs later through the dispatcher.
                            if (sConnection.Connection.SuccessStatus)
                            {
                                if (StackConnectEvt != null)
                                {
                                    _isConnected = true;

                                    SessionInfo.RequestUpdates(true);

                                    System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                    {
                                        StackConnectEvt(true, DiscoveryInfo, ConnectionErrorType.noError);
                                    }));
                                }

                                string connectedDeviceIP = string.Empty;

                                // The major version is the text before the first dot, so "3.2.1"
                                // gives "3". Units at 1, 2 or 3 get no pull: file subscribers are
                                // queued with an empty packet, an empty name, pullToLoad true and
                                // firmwareCompatible false, and the switch is left. "4.0" or
                                // "10.1" goes on to PullSDFRequest. A version without a dot makes
                                // Substring throw; the catch logs it, and _connectionPending is
                                // still cleared.
                                if (DiscoveryInfo != null)
                                {
                                    // Always pull and include renames when version is 3.x.x or lower
                                    string devSWVersion = DiscoveryInfo.Version;
                                    devSWVersion = devSWVersion.Substring(0, devSWVersion.IndexOf('.'));
                                    if (devSWVersion == "3" || devSWVersion == "2" || devSWVersion == "1")
                                    {
                                        if (_incomingFilesSubList.Count > 0)
                                        {
                                            foreach (var sub in _incomingFilesSubList)
                                            {
                                                System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                                {
                                                    sub.SubscriptionDelegate.DynamicInvoke(new object[] { new SPacket(), "", true, false });
                                                }));
                                            }
                                        }
                                        break;
                                    }
                                }

                                // The pull is sent with pullToLoad true, so the SDF that comes
                                // back reaches subscribers marked to be loaded.
                                if (PullSDFRequest(ref connectedDeviceIP, true))
                                {
                                    logger.Debug("Request for sdf sent successfully.");
                                }
                                else
                                    logger.Error("Request for sdf failed to be sent.");

                            }
                            else
                            {
                                // A failed authentication reports authenticationError with no
                                // device info, and DiscoveryInfo stays set.
                                if (StackConnectEvt != null)
                                {
                                    //tell whoever is listening that the authentication has failed
                                    System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                    {
                                        StackConnectEvt(false, null, ConnectionErrorType.authenticationError);
                                    }));
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            logger.Error("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Error {1}", (EPayloadType)sPacket.Payload.Header.PayloadType, e.ToString());
                        }
                    }
                    // Cleared after every reply, successful or not, so a second reply is ignored
                    // until the next Connect.
                    _connectionPending = false;
                    logger.Debug("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] End Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);

                    break;

                case EPayloadType.GetSystemFile:
                    logger.Debug("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Start Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);
                    try
                    {
                        var systemFile = new CGetSystemFileCmd();

                        systemFile.SetPacketData(sPacket);
                        // An empty system file means the stack holds no solution.
                        if (systemFile.SystemFileLength == 0)
                        {
                            SessionInfo.HasSolution = false;
                            ConnectionWithoutSDFEvent?.Invoke();

                        }
                        else
                        {
                            // Subscribers run later through BeginInvoke, so they are handed a
                            // packet rebuilt from the bytes of sPacket rather than sPacket itself.
                            byte[] bytesIn = PacketToByteArray(sPacket);
                            uint offsetToChange = 0;
                            SPacket newSPacket = ByteArrayToPacket(bytesIn, ref offsetToChange);

                            // The MD5 serves the debug log only.
                            System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
                            logger.Debug("Communication manager getSystemFile handler The file {0} has a md5sum of {1}",
                                systemFile.BinaryFilename, BitConverter.ToString(md5.ComputeHash(systemFile.SystemFile)));

                            // _pullToLoad is read into a local before it is reset, because the
                            // queued calls run after the reset.
                            bool localPullToLoad = _pullToLoad;
                            if (_incomingFilesSubList.Count > 0)
                            {
                                foreach (var sub in _incomingFilesSubList)
                                {
                                    System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                    {
                                        sub.SubscriptionDelegate.DynamicInvoke(new object[] { newSPacket, systemFile.BinaryFilename, localPullToLoad, true });
                                    }));
                                }
                            }
                            _pullToLoad = true;


                            ushort convertedKernelBinaryType;
                            FileUpConvert.FileConverter convert = new FileUpConvert.FileConverter();
                            // A file that FileConverter reports as needing conversion leaves
                            // HasSolution false and skips the device name and project name
                            // updates. Subscribers have already been queued with the file by then.
                            if (convert.FileNeedsConverting(systemFile.SystemFile, 9, out convertedKernelBinaryType))
                            {
                                SessionInfo.HasSolution = false;
                                break;
                            }

                            // Device 0's name feeds ActivateConfig, and setting StackProjectName
                            // raises StackProjectFileNameUpdate.
                            _savedSDFDevice0Name = GetDeviceName(systemFile.SystemFile,0);
                            StackProjectName = systemFile.BinaryFilename;
                            SessionInfo.HasSolution = true;
                        }
                    }
                    catch (Exception e)
                    {
                        logger.Error("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Error {1}", (EPayloadType)sPacket.Payload.Header.PayloadType, e.ToString());
                    }
                    logger.Debug("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] End Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);
                    break;

                case EPayloadType.SetSystemFile:
                    logger.Debug("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Start Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);
                    try
                    {
                        var setSystemFile = new CSetSystemFileCmd();

                        setSystemFile.SetPacketData(sPacket);
                        if (setSystemFile.SuccessStatus)
                        {
                            logger.Debug("CommMgr recieved SDF {0}", setSystemFile.BinaryFilename);
                        }
                        else
                        {
                            logger.Fatal("Failed to push SDF file: " + setSystemFile.BinaryFilename);
                        }

                        // Raised only for a push this manager started, since PushSDF stored the
                        // bytes. Clearing them afterwards keeps a repeated reply from raising it
                        // twice. The event runs synchronously, not queued.
                        if (_pushedSDFByteArray != null)
                            FileUploadStatus(setSystemFile.BinaryFilename, setSystemFile.SuccessStatus,
                                _pushedSDFByteArray, _stackResetOnSuccessfulPushRequired, _stackOldTimpDeviceProps,
                                _stackNewTimpDeviceProps);
                        _pushedSDFByteArray = null;
                    }
                    catch (Exception e)
                    {
                        logger.Error("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Error {1}", (EPayloadType)sPacket.Payload.Header.PayloadType, e.ToString());
                    }

                    logger.Debug("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] End Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);
                    break;

                case EPayloadType.GetLiveValues:
                    logger.Debug("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Start Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);
                    try
                    {
                        var liveValues = new CGetLiveValues();

                        // Raised only when the reply parses; the event's argument is the reply's
                        // success status.
                        if (liveValues.SetPacketData(sPacket))
                        {
                            System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                LiveValuesFilesReceivedEvt?.Invoke(liveValues.SuccessStatus);
                            }));
                        }
                    }
                    catch (Exception e)
                    {
                        logger.Error("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Error {1}", (EPayloadType)sPacket.Payload.Header.PayloadType, e.ToString());
                    }

                    logger.Debug("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] End Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);

                    break;

                case EPayloadType.GetLog:
                    logger.Debug("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Start Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);

                    try
                    {
                        var log = new CGetLog();
                        log.SetPacketData(sPacket);

                        // An empty log raises nothing. Otherwise every log subscriber is queued
                        // with one packet rebuilt from the reply.
                        if (log.SystemLogLength != 0)
                        {
                            var newSPacket = DupeSPacket(sPacket);

                            System.Security.Cryptography.MD5 md5 =
                                System.Security.Cryptography.MD5.Create();
                            logger.Debug(
                                "Communication manager getLogFile handler The SystemLog file has a md5sum of {0}",
                                BitConverter.ToString(md5.ComputeHash(log.SystemLog)));
                            _incomingLogFileSubList.ForEach((sub) =>
                            {
                                System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    sub.SubscriptionDelegate.DynamicInvoke(new object[] { newSPacket });
                                }));
                            });
                        }
                    }
                    catch (Exception e)
                    {
                        logger.Error("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Error {1}", (EPayloadType)sPacket.Payload.Header.PayloadType, e.ToString());
                    }

                    logger.Debug("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] End Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);

                    break;

                case EPayloadType.UpdateFirmware:
                    logger.Debug("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Start Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);

                    try
                    {
                        // One rebuilt packet is shared by all firmware subscribers, each queued on
                        // the dispatcher.
                        var dupePacket = DupeSPacket(sPacket);
                        _firmwareSubList.ForEach((sub) =>
                        {
                            System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                sub.SubscriptionDelegate.DynamicInvoke(new object[] { dupePacket });
                            }));
                        });
                    }
                    catch (Exception e)
                    {
                        logger.Error("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Error {1}", (EPayloadType)sPacket.Payload.Header.PayloadType, e.ToString());
                    }
                    logger.Debug("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] End Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);
                    break;

                case EPayloadType.RunCmd:
                    logger.Debug("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Start Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);

                    try
                    {
                        // The command is parsed only when someone listens. A packet that fails to
                        // parse leaves the switch before the end log.
                        if (RunCommandArrivedEvent != null)
                        {
                            var runCommand = new CRunCommand();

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
                        logger.Error("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Error {1}", (EPayloadType)sPacket.Payload.Header.PayloadType, e.ToString());
                    }

                    logger.Debug("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] End Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);
                    break;

                case EPayloadType.GetStackDateTime:
                    logger.Debug("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Start Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);
                    var getDateTimeCommand = new CStackDateTimeCmd();
                    getDateTimeCommand.SetPacketData(sPacket);
                    // Time counts seconds from DateTime.MinValue; multiplying by 1000 and then by
                    // 10000 turns it into 100 ns ticks. For example, Time 86400 gives
                    // 864,000,000,000 ticks, one day past MinValue. SetStackTime builds Time the
                    // opposite way.
                    DateTime dateTime = new DateTime((long)getDateTimeCommand.Time * 1000 * 10000);
                    _stackDateTimeSubList.ForEach((sub) =>
                    {
                        System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            sub.SubscriptionDelegate.DynamicInvoke(new object[] { dateTime });
                        }));
                    });
                    logger.Debug("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] End Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);
                    break;

                case EPayloadType.DividerStateChange:
                    logger.Debug("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Start Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);

                    try
                    {
                        // Uses the object already decoded and raises the event only when it has
                        // the expected type and a listener exists. The preset, communication test,
                        // stack changed, reset, RF scan and network info cases follow the same
                        // pattern.
                        if (DividerChangedEvent != null && decodedPacket.Item2 is CDividerStateChange)
                        {
                            var cdsc = (CDividerStateChange)decodedPacket.Item2;
                            System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                DividerChangedEvent(cdsc);
                            }));
                        }
                    }
                    catch (Exception e)
                    {
                        logger.Error("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Error {1}", (EPayloadType)sPacket.Payload.Header.PayloadType, e.ToString());
                    }

                    logger.Debug("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] End Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);
                    break;

                case EPayloadType.PartitionPresetChange:
                    logger.Debug("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Start Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);

                    try
                    {
                        if (PartitionPresetChangedEvent != null && decodedPacket.Item2 is CPartitionPresetChange)
                        {
                            var cppc = (CPartitionPresetChange)decodedPacket.Item2;
                            System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                PartitionPresetChangedEvent(cppc);
                            }));
                        }
                    }
                    catch (Exception e)
                    {
                        logger.Error("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Error {1}", (EPayloadType)sPacket.Payload.Header.PayloadType, e.ToString());
                    }

                    logger.Debug("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] End Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);
                    break;

                case EPayloadType.CommunicationTestCmd:
                    logger.Debug("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Start Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);

                    try
                    {
                        if (CommunicationTestEvent != null && decodedPacket.Item2 is CCommunicationTestCmd)
                        {
                            var communicationTestCmd = (CCommunicationTestCmd)decodedPacket.Item2;
                            System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                CommunicationTestEvent(communicationTestCmd);
                            }));
                        }
                    }
                    catch (Exception e)
                    {
                        logger.Error("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Error {1}", (EPayloadType)sPacket.Payload.Header.PayloadType, e.ToString());
                    }

                    logger.Debug("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] End Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);
                    break;

                case EPayloadType.Identify:
                    logger.Debug("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Start Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);

                    try
                    {
                        // The reply is matched first by device name against the table, then by
                        // serial number across each device's VTablePlink entries. A station match
                        // is recorded with a null object ID. An Enable of 1 records the unit as
                        // locating.
                        var cid = decodedPacket.Item2 as CIdentify;
                        if(cid!=null)
                        {
                            var boxName = SessionInfo.VTable.VTableDevice.Where((r) => r.Name == cid.DeviceName).FirstOrDefault();
                            if (boxName != null)
                            {
                                SessionInfo.RecordIdentifyStatus(boxName.IDNode.ObjectID.ToString(), boxName.SerialNumber, cid.Enable == 1);
                            }
                            else
                            {
                                foreach (var lItem in SessionInfo.VTable.VTableDevice)
                                {
                                    var stationSerial = lItem.VTablePlink.Where((r) => r.SerialNumber == cid.SerialNumber).FirstOrDefault();
                                    if (stationSerial != null)
                                    {
                                        SessionInfo.RecordIdentifyStatus(null, stationSerial.SerialNumber, cid.Enable == 1);
                                        break;
                                    }
                                }
                            }
                            LocateEvent?.Invoke(SessionInfo.IdentifyInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        logger.Error("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Error {1}", (EPayloadType)sPacket.Payload.Header.PayloadType, e.ToString());
                    }

                    logger.Debug("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] End Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);
                    break;

                case EPayloadType.StackChanged:
                    logger.Debug("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Start Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);

                    try
                    {
                        if (StackChangedEvent != null && decodedPacket.Item2 is CStackChanged)
                        {
                            var stackChanged = (CStackChanged)decodedPacket.Item2;
                            System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                StackChangedEvent(stackChanged);
                            }));
                        }
                    }
                    catch (Exception e)
                    {
                        logger.Error("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Error {1}", (EPayloadType)sPacket.Payload.Header.PayloadType, e.ToString());
                    }

                    logger.Debug("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] End Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);
                    break;
                case EPayloadType.SystemReset:
                    logger.Debug("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Start Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);

                    try
                    {
                        if (SystemResetEvent != null && decodedPacket.Item2 is CSystemReset)
                        {
                            var sysReset = (CSystemReset)decodedPacket.Item2;
                            System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                SystemResetEvent(sysReset);
                            }));
                        }
                        logger.Debug("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] End Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);
                    }
                    catch (Exception e)
                    {
                        logger.Error("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Error {1}", (EPayloadType)sPacket.Payload.Header.PayloadType, e.ToString());
                    }

                    break;
                case EPayloadType.RFScan:
                    logger.Debug("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Start Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);

                    try
                    {
                        if (RFScanDataEvent != null && decodedPacket.Item2 is CRFScanCmd)
                        {
                            var rfScanCmd = (CRFScanCmd) decodedPacket.Item2;
                            System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                RFScanDataEvent(rfScanCmd);
                            }));
                        }
                        logger.Debug("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] End Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);
                    }
                    catch (Exception e)
                    {
                        logger.Error("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Error {1}", (EPayloadType)sPacket.Payload.Header.PayloadType, e.ToString());
                    }

                    break;
                case EPayloadType.GetStackNetworkInfo:
                    logger.Debug("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Start Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);

                    try
                    {
                        var getNetworkInfo = decodedPacket.Item2 as CGetStackNetworkInfo;
                        if (GetStackNetworkInfoEvent != null && getNetworkInfo != null)
                        {
                            System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                GetStackNetworkInfoEvent(getNetworkInfo);
                            }));
                        }
                        logger.Debug("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] End Processing", (EPayloadType)sPacket.Payload.Header.PayloadType);
                    }
                    catch (Exception e)
                    {
                        logger.Error("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor][{0}] Error {1}", (EPayloadType)sPacket.Payload.Header.PayloadType, e.ToString());
                    }

                    break;

            }


        }

        /// <summary>
        /// Serializes the packet and parses it back from offset 0, giving a packet built from its
        /// bytes.
        /// </summary>
        private static SPacket DupeSPacket(SPacket sPacket)
        {
            byte[] bytesIn = PacketToByteArray(sPacket);
            uint offsetToChange = 0;
            return ByteArrayToPacket(bytesIn, ref offsetToChange);
        }

        /// <summary>
        /// Handle Protocol messages that require us to update the front-end
        /// </summary>
        /// <param name="status"></param>
        private void ProcessSystemUpdateMessage(BrilaTor.DataTunnelCommon.EStatusValue status)
        {
            //Update Ack Msg (unable to connect to the stack)
            if (status == BrilaTor.DataTunnelCommon.EStatusValue.UnReachable)
            {
                // The only status acted on; every other failed status is dropped.
                if (StackConnectEvt != null)
                {
                    //tell whoever is listening that the connection has failed
                    System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        StackConnectEvt(false, null, ConnectionErrorType.unableToConnectError);
                    }));

                }
            }
        }

        /// <summary>
        /// Connect to the given protocol stack emulator
        /// </summary>
        /// <param name="deviceInfo">Contains the user request from client code. Contains not just Address and Port, but also
        /// all other information necessary to present to user or to inform static 'nodes' of the connection location 
        /// and status.</param>
        /// <returns></returns>
        public bool Connect(IDiscoveryDeviceInfo deviceInfo, string userName, string password, bool connectToEmulator = false)
        {
            //if the userName or password is null, the user cancelled the login dialog
            if (userName == null || password == null)
                return false;

            // The result says only whether the tunnel link came up. Authentication is reported
            // later through StackConnectEvt, when the ConnectAuthResp arrives.
            bool connectSucceeded = false;

            // A live connection is closed as a user disconnect before the new one starts.
            if (_isConnected)
            {
                Disconnect(true);
            }

            // deviceInfo must be a DiscoveryDeviceInfo, since it is cast to one; a new
            // DiscoveryDeviceInfo built from it is kept as DiscoveryInfo.
            DiscoveryInfo = new DiscoveryDeviceInfo((DiscoveryDeviceInfo)deviceInfo);

            CConnect sPacketStruct = new CConnect();
            // The credentials travel inside the CConnect packet and also as separate arguments to
            // the tunnel; the device type is TNMemberID and the device ID is 0.
            CConnection tcpStruct = new CConnection
            {
                Password = password,
                UsrName = userName,
                DeviceType = (ushort)EPayloadType.TNMemberID,
                DeviceID = 0
            };
            sPacketStruct.Connection = tcpStruct;
            SPacket spacket = sPacketStruct.GetPacketData();

            EStatusValue status = EStatusValue.ParameterError;

            // A tunnel with the discovery extension also gets the discovered data. Both branches
            // connect to IP:port synchronously on the dispatcher.
            IDataTunnelDiscoveredDataExtention discoveryDT = _dataTunnel as IDataTunnelDiscoveredDataExtention;
            if (discoveryDT != null)
            {
                IBasicDiscoveryData discData = new BasicDiscoveryData(deviceInfo.SerialNumber, deviceInfo.IPAddress, deviceInfo.DeviceName, deviceInfo.DeviceFamily, deviceInfo.DeviceType, deviceInfo.Version, deviceInfo.AuthenticationPort);
                System.Windows.Application.Current.Dispatcher.Invoke(() =>
                {
                    status = discoveryDT.ConnectToDevice_S(CalsaFen.C1LocatorCommon.EDeviceType.eAGDM3, string.Format("{0}:{1}", deviceInfo.IPAddress, deviceInfo.AuthenticationPort), spacket, userName, password, discData);
                });
            }
            else
            {
                System.Windows.Application.Current.Dispatcher.Invoke(() =>
                {
                    status = _dataTunnel.ConnectToDevice_S(CalsaFen.C1LocatorCommon.EDeviceType.eAGDM3, string.Format("{0}:{1}", DiscoveryInfo.IPAddress, DiscoveryInfo.AuthenticationPort), spacket, userName, password);
                });
            }


            // Only Connected counts. In that case _connectionPending lets the coming
            // authentication reply through and the UI is marked busy. Any other status clears
            // DiscoveryInfo and shows the failure dialog.
            if (status == EStatusValue.Connected)
            {
                _connectionPending = true;

                Common.Helpers.UIServices.SetBusyState();
                connectSucceeded = true;
            }
            else
            {
                DiscoveryInfo = null;

                Common.Dialogs.C1MessageBox.Show(TNCommMgr.Properties.Resources.FailToConnectMsg, TNCommMgr.Properties.Resources.FailToConnectDlgTitle);
            }

            return connectSucceeded;
        }

        #region ICommunicationManager

        /// <summary>
        /// The model's subscribers take the command decoded (null for a packet without one, as the
        /// empty packet an old unit's file subscribers get); every kind they name is a kind of this
        /// manager's own, by number.
        /// </summary>
        bool ICommunicationManager.SubscribeToIncomingCommands(RmrProtocol_V10.CommandSubscriptionType commandType,
            RmrProtocol_V10.IncomingCmdDelegate incomingCmdHandler, out uint subscriptionID)
        {
            // The wrapper is stored under the ID the public method hands out, so
            // UnsubscribeToIncomingCommands with that ID removes it.
            return SubscribeToIncomingCommands((CommandSubscriptionType)commandType, sPacket => incomingCmdHandler(Decoder.CommandDecoder(sPacket)?.Item2 as IRCommand), out subscriptionID);
        }

        void ICommunicationManager.UnsubscribeToIncomingCommands(RmrProtocol_V10.CommandSubscriptionType commandType, uint subscriptionID)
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
            // Each handler is wrapped in a RunCommandArrived built from it. Removal builds the
            // same kind of wrapper, which compares equal to the one that was added.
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
        /// The model's push sends the SDF's bytes as PushSDF does, without the master init.
        /// </summary>
        bool ICommunicationManager.PushSDF(CKernel sdf, byte[] sdfData, string sdfFileName, bool pushReset, CTimpDeviceProps[] oldTimpDeviceProps, CTimpDeviceProps[] newTimpDeviceProps)
        {
            return PushSDF(sdfData, sdfFileName, pushReset, oldTimpDeviceProps, newTimpDeviceProps, false);
        }

        /// <summary>
        /// A commit sends the SDF under the project file's name, with no reset of the stack.
        /// </summary>
        bool ICommunicationManager.CommitSDF(byte[] sdfData, string projectFileName, CTimpDeviceProps[] oldTimpDeviceProps, CTimpDeviceProps[] newTimpDeviceProps)
        {
            return PushSDF(sdfData, projectFileName, false, oldTimpDeviceProps, newTimpDeviceProps, false);
        }

        #endregion

        /// <summary>
        /// Re-raised with the original sender.
        /// </summary>
        void _sessionInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (SessionInfoPropertyChanged != null)
                SessionInfoPropertyChanged(sender, e);
        }

        /// <summary>
        /// Called through IProgress&lt;uint&gt; by the tunnel. Each progress subscriber is queued
        /// on the dispatcher with the value, and nothing is sent without a WPF application.
        /// </summary>
        public void Report(uint progress)
        {
            if (this._progressSubList.Count > 0 && System.Windows.Application.Current != null)
            {
                foreach (var sub in this._progressSubList)
                {
                    System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        if (sub.SubscriptionDelegate != null)
                            sub.SubscriptionDelegate.DynamicInvoke(new object[] { progress });
                    }));
                }
            }
        }


        /// <summary>
        /// Each live-values batch is delivered twice: decoded to the model's private events and raw
        /// to the public events. Packets that do not decode to an IRCommand are left out of the
        /// decoded list, which is built before the call is queued.
        /// </summary>
        private void LiveValuesFileHandler(string connectionString, CalsaFen.C1LocatorCommon.EDeviceType devType, BrilaTor.DataTunnelCommon.EStatusValue status, BrilaTor.DataTunnelCommon.EDataType dataType, IEnumerable<SPacket> liveValue, BrilaTor.LiveValuesType liveValuesType)
        {
            // The model's subscribers take the commands decoded.
            List<IRCommand> commands = liveValue.Select(sPacket => Decoder.CommandDecoder(sPacket)?.Item2 as IRCommand).Where(command => command != null).ToList();
            System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                // Both decoded events receive ELiveValuesType.Values whatever the batch type.
                // DanteDiscovery batches go to the Dante event and all other batches to the
                // live-values event.
                if (liveValuesType == BrilaTor.LiveValuesType.DanteDiscovery)
                    _decodedDanteNameLabelsEvent?.Invoke(commands, ELiveValuesType.Values);
                else
                    _decodedLiveValuesFileEvent?.Invoke(commands, ELiveValuesType.Values);
            }));

            // A raw Dante batch goes only to DanteNameLabelsEvent; the return keeps it away from
            // LiveValuesFileEvent.
            if(liveValuesType == BrilaTor.LiveValuesType.DanteDiscovery)
            {
                if(DanteNameLabelsEvent != null)
                {
                    System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        DanteNameLabelsEvent(liveValue, liveValuesType);
                    }));
                }
                return;
            }

            if ((LiveValuesFileEvent != null))
            {
                System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    LiveValuesFileEvent(liveValue, liveValuesType);
                }));

            }


        }

        /// <summary>
        /// Requests the firmware version
        /// </summary>
        /// <returns></returns>
        public bool RequestFirmwareVersion()
        {
            // Asks device type TNStack, number 1, for its version. True only means the request was
            // queued, as SendCommandToStack does for ordinary commands.
            CVersionCmd version = new CVersionCmd
            {
                DeviceType = (ushort) EDeviceType.TNStack,
                DeviceTypeNumber = 1
            };

            return SendCommandToStack(version.GetPacketData());
        }

        /// <summary>
        /// Requests the beam former version
        /// </summary>
        /// <returns></returns>
        public bool RequestBeamFormerVersion()
        {
            // Same request for the beam former device type.
            CVersionCmd version = new CVersionCmd
            {
                DeviceType = (ushort)EDeviceType.BeamFormer,
                DeviceTypeNumber = 1
            };

            return SendCommandToStack(version.GetPacketData());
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
        /// Sets the stack to the specified date and time.
        /// </summary>
        /// <returns>False if nothing sent.</returns>
        public bool SetStackTime(DateTime dateTime)
        {
            // Time is whole seconds since DateTime.MinValue, taken from the ticks of the given
            // local time. One second past MinValue is 10,000,000 ticks, 1000 ms and Time 1.
            // Fractions of a second are dropped by the cast and the integer division.
            CStackDateTimeCmd stackDateTime = new CStackDateTimeCmd();

            TimeSpan UnixTimeSpan = new TimeSpan(dateTime.Ticks); //local time
            double UnixTimeMilliSeconds = UnixTimeSpan.TotalMilliseconds;
            stackDateTime.Time = ((ulong)UnixTimeMilliSeconds) / 1000;
            // ToDevice true makes this a set; GetStackTime sends the same command with false to
            // ask for the time.
            stackDateTime.ToDevice = true;

            return SendCommand(stackDateTime.GetPacketData());

        }

        /// <summary>
        /// Gets the date and time from the stack. The response will be SetStackTime.
        /// </summary>
        /// <returns></returns>
        public bool GetStackTime()
        {
            // The answer arrives as a GetStackDateTime reply, which reaches the date-time
            // subscribers.
            CStackDateTimeCmd stackDateTime = new CStackDateTimeCmd();

            stackDateTime.ToDevice = false;
            return SendCommand(stackDateTime.GetPacketData());

        }

        /// <summary>
        /// Pulls an sdf from the currently connected device.
        /// </summary>
        /// <param name="errorString"></param>
        /// <param name="pullToLoad"></param>
        /// <returns></returns>
        public bool PullSDFRequest(ref string errorString, bool pullToLoad)
        {
            // The flag is set before the DiscoveryInfo check, so even a request that sends nothing
            // decides the flag for the next file.
            _pullToLoad = pullToLoad;

            CGetSystemFileCmd systemFile = new CGetSystemFileCmd();

            var commandByteArray = systemFile.GetPacketData();
            var connectString = string.Empty;
            EStatusValue status = EStatusValue.ParameterError;

            if (DiscoveryInfo == null)
            {
                return false;
            }

            // The pull goes to the bare IP address synchronously on the dispatcher; Success or
            // Success_ResidueData counts as sent.
            connectString = DiscoveryInfo.IPAddress;

            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                status = _dataTunnel.SendCommandToDevice_S(connectString, EDataType.Command, commandByteArray);
            });



            return ((status == EStatusValue.Success) || (status == EStatusValue.Success_ResidueData));

        }
        /// <summary>
        /// Sends two run commands to IP:port in order, each as a normal void command:
        /// Audio_Config_1_Run first, then one named after device 0 of the last SDF, or the literal
        /// MYDEVICE when that name is empty. These sends bypass the dispatcher, and DiscoveryInfo
        /// must be set.
        /// </summary>
        public void ActivateConfig()
        {
            foreach (var configName in new string[] { "Audio_Config_1_Run", "MYDEVICE" })
            {

                CRunCommand runCommand = new CRunCommand() { CommandName = configName };

                if (configName == "MYDEVICE")
                {
                    runCommand.CommandName = _savedSDFDevice0Name;

                    if (runCommand.CommandName == "")
                        runCommand.CommandName = configName;
                }

                runCommand.CommandType = 0; //run it as a normal void

                var commandByteArray = runCommand.GetPacketData();

                _dataTunnel.SendCommandToDevice_S(
                    string.Format("{0}:{1}", DiscoveryInfo.IPAddress, DiscoveryInfo.AuthenticationPort),
                    EDataType.Command, commandByteArray);
            }
        }

        /// <summary>
        /// Parses the SDF bytes into a kernel and returns the named device's name. It returns empty
        /// when the data or kernel is missing, the device list is empty, or the name is blank.
        /// </summary>
        string GetDeviceName(byte[] sdfData,int device)
        {
            if (sdfData != null)
            {
                var kernel = SDFFileType.GetKernelFromByteArray(sdfData);

                // Only a non-empty device list is checked, so device must be a valid index; the
                // callers in this class pass 0.
                if((kernel != null)&&
                    (kernel.TimpDevicePropObjs.Count() > 0)&& 
                    (!string.IsNullOrWhiteSpace(kernel.TimpDevicePropObjs[device].Name)))
                    return kernel.TimpDevicePropObjs[device].Name;
            }

            return "";
        }


        /// <summary>
        /// Requests that the device load the SDF that has been sent
        /// </summary>
        /// <param name="cKernelByteArray"></param>
        /// <param name="sdfFileName"></param>
        /// <param name="pushReset"></param>
        /// <param name="oldTimpDeviceProps"></param>
        /// <param name="newTimpDeviceProps"></param>
        /// <param name="runMasterInit"></param>
        /// <returns></returns>
        public bool PushSDF(byte[] cKernelByteArray, string sdfFileName, bool pushReset,
            CTimpDeviceProps[] oldTimpDeviceProps, CTimpDeviceProps[] newTimpDeviceProps, bool runMasterInit)
        {
            // The arguments are stored for the SetSystemFile reply, which hands them back through
            // FileUploadStatus.
            _RunMasterInit = runMasterInit;
            EStatusValue status = EStatusValue.ParameterError;
            CSetSystemFileCmd sPacket = new CSetSystemFileCmd();
            // Only the file part of the name is sent, so "Rooms\Main.sdf" becomes "Main.sdf".
            sPacket.BinaryFilename = System.IO.Path.GetFileName(sdfFileName);
            sPacket.SDFValueArrayLength = (uint)cKernelByteArray.Length;
            sPacket.SDFValueArray = cKernelByteArray;
            var commandByteArray = sPacket.GetPacketData();

            _pushedSDFByteArray = cKernelByteArray;
            // Device 0's name is taken from the pushed bytes so that ActivateConfig can run it
            // after the push.
            _savedSDFDevice0Name = GetDeviceName(cKernelByteArray, 0);
            _stackResetOnSuccessfulPushRequired = pushReset;
            _stackOldTimpDeviceProps = oldTimpDeviceProps;
            _stackNewTimpDeviceProps = newTimpDeviceProps;


            // Sent synchronously to IP:port with runMasterInit as the tunnel call's last argument;
            // DiscoveryInfo must be set. The ICommunicationManager push and commit both pass
            // false.
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                status = _dataTunnel.SendCommandToDevice_S(
                    string.Format("{0}:{1}", DiscoveryInfo.IPAddress, DiscoveryInfo.AuthenticationPort),
                    EDataType.Command, commandByteArray,runMasterInit);
            });

            return ((status == EStatusValue.Success) || (status == EStatusValue.Success_ResidueData));
        }

        /// <summary>
        /// Sends a CFirmwareUpdate that carries the file name of firmwarePath to IP:port. The
        /// tunnel's status decides the result, and DiscoveryInfo must be set.
        /// </summary>
        public bool PushFirmware(string firmwarePath)
        {
            CFirmwareUpdate sPacket = new CFirmwareUpdate();
            sPacket.Name = System.IO.Path.GetFileName(firmwarePath);
            sPacket.Firmware = new byte[16];
            sPacket.FirmwareLength = (uint) 16;
            var commandByteArray = sPacket.GetPacketData();
            EStatusValue status = EStatusValue.ParameterError;
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                status =_dataTunnel.SendCommandToDevice_S(string.Format("{0}:{1}", DiscoveryInfo.IPAddress, DiscoveryInfo.AuthenticationPort), EDataType.Command, commandByteArray);
            });

            return ((status == EStatusValue.Success) || (status == EStatusValue.Success_ResidueData));
        }

        /// <summary>
        /// Requests the live values from the stack
        /// </summary>
        /// <returns></returns>
        public bool RequestLiveValuesFromStack()
        {
            // The answer raises LiveValuesFilesReceivedEvt.
            CGetLiveValues getLiveValues = new CGetLiveValues();
            return SendCommandToStack(getLiveValues.GetPacketData());
        }

        public void RequestDanteNamespace()
        {
            // Does nothing unless the tunnel supports external namespaces and a stack is known.
            var tunnel = _dataTunnel as IRequestExternalNamespace;

            if (tunnel == null)
                return;

            if (DiscoveryInfo == null)
                return;

            tunnel.RequestDanteNameSpace(string.Format("{0}:{1}", DiscoveryInfo.IPAddress, DiscoveryInfo.AuthenticationPort));


        }


        #region Threading

        /// <summary>
        /// Takes one packet at a time, sends it through SendCommandToDataTunnel on the dispatcher,
        /// then waits 200 ms; idle passes wait 5 ms.
        /// </summary>
        private void OutgoingQueue()
        {
            while (!_quitThreads)
            {
                if (_outgoingQueue.GetCount(RoomRSmartQueue.EPriority.Normal) > 0)
                {
                    var nextSPacket = _outgoingQueue.GetNextItem();
                    // A null item is skipped without the 200 ms pause.
                    if (nextSPacket != null)
                    {
                        System.Windows.Application.Current.Dispatcher.Invoke(() =>
                        {
                            SendCommandToDataTunnel(nextSPacket.Value);
                        });

                        System.Threading.Thread.Sleep(OUTGOING_QUEUE_RATE);
                    }
                }
                else
                {
                    System.Threading.Thread.Sleep(5);
                }

            }
        }

        /// <summary>
        /// Send a command to the Data Tunnel
        /// </summary>
        /// <param name="commandByteArray"></param>
        /// <returns></returns>
        private bool SendCommandToDataTunnel(SPacket commandByteArray)
        {
            // Sends to IP:port and returns true for Success or Success_ResidueData.
            EStatusValue status = EStatusValue.ParameterError;

            if (_dataTunnel == null)
            {
                Slf.LoggerService.GetLogger().Debug("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor] Unable to send command due to null DataTunnel in SendCommandToDataTunnel().");
                return false;
            }
            try
            {
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                // Checked again on the dispatcher because ShutDown or Disconnect may clear these
                // between the first check and this call.
                if (_dataTunnel == null || DiscoveryInfo == null)
                {
                    Slf.LoggerService.GetLogger().Debug("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor] Unable to send command due to null DataTunnel in SendCommandToDataTunnel().");
                    return;
                }

                status = _dataTunnel.SendCommandToDevice_S(string.Format("{0}:{1}", DiscoveryInfo.IPAddress, DiscoveryInfo.AuthenticationPort), EDataType.Command, commandByteArray, true);
            });
                return (status == EStatusValue.Success) || (status == EStatusValue.Success_ResidueData);
            }
            catch
            {
                // Any exception from the dispatcher call is logged and gives false.
                Slf.LoggerService.GetLogger().Error("[TNCommMgr][DataTunnelDataReceivedHandlerProcessor] Unable to send command due to null DataTunnel in SendCommandToDataTunnel().");
                return false;
            }
        }


        /// <summary>
        /// Drains the SetValue packets the receive handler queued, passing each to
        /// DataTunnelDataReceivedHandlerProcessor on the dispatcher, then waits 200 ms; idle passes
        /// wait 5 ms.
        /// </summary>
        private void IncomingQueue()
        {
            while (!_quitThreads)
            {
                if (_incomingQueue.GetCount(RoomRSmartQueue.EPriority.Normal) > 0)
                {
                    var nextSPacket = _incomingQueue.GetNextItem();
                    if (nextSPacket != null)
                    {
                        System.Windows.Application.Current.Dispatcher.Invoke(() =>
                        {
                            DataTunnelDataReceivedHandlerProcessor(nextSPacket.Value);
                        });

                        System.Threading.Thread.Sleep(OUTGOING_QUEUE_RATE);
                    }
                }
                else
                {
                    System.Threading.Thread.Sleep(5);
                }

            }
        }

        #endregion
        #region Nested types

        /// <summary>
        /// The explicit ICommunicationManager methods cast the model's kinds into this enum by
        /// number. GetStackDateTime has no case in SubscribeToIncomingCommands; date-time
        /// subscribers use SubscribeToStackDateTime.
        /// </summary>
        public enum CommandSubscriptionType
        {
            SetValue_Matrix,
            GetlogFile,
            FirmwareUpdate,
            GetStackDateTime
        }

        /// <summary>
        /// The delegate is stored untyped and called by DynamicInvoke, so its argument list is
        /// checked only at call time. A handler whose signature does not fit the arguments a case
        /// passes throws when it is called.
        /// </summary>
        internal class Subscription
        {
            public uint SubscriptionID;
            public Delegate SubscriptionDelegate;
            public Subscription(uint subscriptionID, System.Delegate subscriptionDelegate)
            {
                SubscriptionID = subscriptionID;
                SubscriptionDelegate = subscriptionDelegate;
            }
        }

        /// <summary>
        /// Command subscribers receive the raw packet.
        /// </summary>
        public delegate void IncomingCmdDelegate(SPacket sPacket);

        /// <summary>
        /// Delegate to handle an incoming Packet, with associated file name
        /// </summary>
        /// <param name="packetData">Packet data</param>
        /// <param name="fileName">
        /// Sender specified file name. This is needed because the file data type is unspecific and
        /// can be either SDF or firmware.
        /// </param>
        /// <param name="pullToLoad"></param>
        /// <param name="firmwareCompatible"></param>
        public delegate void IncomingFileHandlerDelegate(SPacket packetData, string fileName, bool pullToLoad, bool firmwareCompatible);
        #endregion

        public delegate void FileUploadStatusEvt(string fileName, bool successfulUpload, byte[] pushedKernelByteArray,
            bool stackResetOnSuccessRequired, CTimpDeviceProps[] stackOldTimpDeviceProps,
            CTimpDeviceProps[] stackNewTimpDeviceProp);

        /// <summary>
        /// noError comes with a successful authentication reply, unableToConnectError with an
        /// UnReachable status, and authenticationError with a failed authentication reply.
        /// </summary>
        public enum ConnectionErrorType
        {
            noError,
            unableToConnectError,
            authenticationError
        }

        public delegate void ConnectionEventDelegate(bool connectionSuccessful, IDiscoveryDeviceInfo deviceInfo,
            ConnectionErrorType connError);

        public delegate void LiveValuesFilesReceivedDelegate(bool stackHasLiveValuesFiles);

        public delegate void DisconnectEventDelegate(bool userInitiated);
        public delegate void DisconnectDelegate();

        public delegate void ProgressEvent(uint progress);

        /// <summary>
        /// Receives the stack time converted from seconds to a DateTime.
        /// </summary>
        public delegate void GetStackDateTimeHandlerDelegate(DateTime stackDateTime);

        public delegate void ConnectionWithoutSDF();
        public delegate void LiveValuesFileArrival(IEnumerable<SPacket> liveValue, BrilaTor.LiveValuesType liveValuesType);
        public delegate void DanteNameLabelsFileArrival(IEnumerable<SPacket> liveValue, BrilaTor.LiveValuesType liveValuesType);

        public delegate void RunCommandArrived(CRunCommand cRunCommand);

        public delegate void DividerChangedEventDelegate(CDividerStateChange stateChange);

        public delegate void PresetChangedDelegate(CPartitionPresetChange partitionPresetChange);

        public delegate void PartitionActivationDelegate(uint physRoomID, uint subroomID, uint audioConfigID);

        public delegate void SystemResetDelegate(CSystemReset systemResetCommand);

        public delegate void StackChangedDelegate(CStackChanged stackChangedCommand);
    }
}
