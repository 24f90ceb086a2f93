/*
 * Keeps a TCP link to a locator service at a given address and port, asks it to discover device
 * families and any directed (static) addresses, and turns the discovery packets it sends back into
 * a live device table with arrival and removal events. StartLocating maps the product mask to an
 * app mask, then either connects at once or starts a 5 s poll that waits for a local listener on
 * the port; a 5 s watchdog restarts that poll while the state is not Running. On connect, enable
 * packets go out, the state becomes Running and a 10 s timer drops devices that have been silent
 * for over 100 s. Reads are queued and framed one at a time on thread-pool threads, and
 * _stopThread, set by Stop, Suspend and Dispose, keeps Connect from being called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Timers;
using System.ComponentModel;
using System.Net;
using System.Collections;
using System.Configuration;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;
using Slf;
using Common;
using Common.Enumerations;
using Common.Interfaces;
using Common.Collections;
using static Common.Utahsystem;
using Common.Helper;
using CalsaFen;
using LocatorUtils.ConfigSections;
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace LocatorUtils
{
    //
    // Class      : DiscoveryServiceClient
    // Description: Interface to application that needs discovery data.
    // Called By  : Any app needing discovery data
    //
    public class DiscoveryServiceClient : IDiscoveryMessage, IHaveLocatorState, IDeviceLocator, INotifyPropertyChanged
    {
        private static readonly Mutex mutex = new Mutex(false, "DiscoveryClient");
        private const long DISCOVERY_TIMEOUT_TICKS = 600000000; // 60 sec @1 tick = 100 nano sec
        private const int WAIT_TIME_INTERVAL = 100;
        private const int DiscoverPollTimeInSeconds = 10;
        /// <summary>
        /// In DateTime ticks of 100 ns, 1,000,000,000 ticks is 100 s; checked every 10 s by the
        /// removal timer, a device is dropped between 100 and about 110 s after its last packet.
        /// </summary>
        private const long DeviceRemovalTimeoutInTicks = 1000000000; // 100 sec @10Mhz ticks
        /// <summary>
        /// Raw read buffers, and at times the leftover bytes of an unfinished message, waiting to
        /// be framed; every access is under _receiveQLocker.
        /// </summary>
        Queue _receiveQ;
        readonly EventWaitHandle _eventWaitHandle;
        /// <summary>
        /// Null while no connection exists; Connect sets it, and DestroyConnection, StopLocating
        /// and SuspendLocating set it back to null.
        /// </summary>
        private TCPAsyncClient _client;
        readonly IPAddress _ipAddress;
        ILogger _clientLogger;
        readonly int _port;
        /// <summary>
        /// App mask built by MapDeviceFamilytoApp; its value is sent as DeviceType in every
        /// discovery request, normal or static.
        /// </summary>
        private EUtahConsoleApp _devicesToLocate = EUtahConsoleApp.NoApp;
        private readonly object _receiveQLocker = new object();
        /// <summary>
        /// Held for the whole of ProcessReceiveQueue so only one work item frames at a time.
        /// </summary>
        private readonly object _receiveProcessLocker = new object();
        /// <summary>
        /// Turns the DeviceType of a received discovery header into the family stored with the
        /// device. CreateDiscoveryPackage uses the indexer, so a header value missing here throws
        /// KeyNotFoundException and the catch in ProcessReceiveQueue drops that packet.
        /// </summary>
        readonly Dictionary<EUtahConsoleApp, C1LocatorCommon.EDeviceType> _appToDeviceTypeMap =
            new Dictionary<EUtahConsoleApp, C1LocatorCommon.EDeviceType>()
            {  
                {EUtahConsoleApp.NoApp, C1LocatorCommon.EDeviceType.DEVICE_TYPE_NONE},
                { EUtahConsoleApp.Console, C1LocatorCommon.EDeviceType.DEVICE_TYPE_SOUNDWEB_LONDON}, 
                { EUtahConsoleApp.SLF, C1LocatorCommon.EDeviceType.DEVICE_TYPE_NONE},
                { EUtahConsoleApp.Access, C1LocatorCommon.EDeviceType.DEVICE_TYPE_ACCESS},
                { EUtahConsoleApp.ManageHD, C1LocatorCommon.EDeviceType.DEVICE_TYPE_MANAGEHD},
                { EUtahConsoleApp.VSM2, C1LocatorCommon.EDeviceType.DEVICE_TYPE_VSM2},
                // The suite's own units, filed under the families the selector reads as its TimpNR
                // and Huddle products (Selection's Helpers.LocatorDeviceTypeToDeviceFamily)
                { EUtahConsoleApp.TelvevanNR, (C1LocatorCommon.EDeviceType)EDeviceType.TIMP },
                { EUtahConsoleApp.Huddle, (C1LocatorCommon.EDeviceType)EDeviceType.UCH300 },
            };
        /// <summary>
        /// Used both as the Windows service name and as the process name by IsLegacyLocatorRunning
        /// and LocatorInstalled.
        /// </summary>
        readonly string LOCATORSERVICENAME = "VelreNex";
        /// <summary>
        /// Known devices; AddNewDevice and the removal paths change it under _deviceListLockObject,
        /// while StopLocating and SuspendLocating clear it directly.
        /// </summary>
        private ConcurrentHybridDictionary<DeviceIdentifier,DiscoveryPackage> _Devices = new ConcurrentHybridDictionary<DeviceIdentifier, DiscoveryPackage>();
        /// <summary>
        /// Directed discovery targets keyed by the normalized dotted address text built in
        /// SendToLocator, so the StaticRequest property can parse each key back.
        /// </summary>
        private Dictionary<string, CVTableDevice> _StaticRequests = new Dictionary<string, CVTableDevice>();
        readonly private object _deviceListLockObject = new object();
        readonly private object _staticRequestsListLockObject = new object();

        /// <summary>
        /// Class Constructor.
        /// </summary>
        public DiscoveryServiceClient(IPAddress address, int port = 21336)
        {
            // address is where Connect opens the TCP link; port is used both for that link and for
            // the local listener test in PortableLocatorRunning.
            _ipAddress = address;
            _port = port;
            _eventWaitHandle = new EventWaitHandle(false, EventResetMode.AutoReset);
            try
            {
                // GetSection returns null for an undeclared section; a malformed one throws
                // ConfigurationException, which is logged. Either way dcSettings stays null and
                // client logging is off.
                dcSettings = ConfigurationManager.GetSection("DiscoveryClientSettings") as DiscoveryClientSettings;
            }
            catch (ConfigurationException ex)
            {
                LoggerService.GetLogger().Error("[DiscoveryServiceClient] Error {0} ", ex.ToString());
            }
            // Only with the section present and ClientLogging on do the client's messages reach
            // the network.discovery logger; otherwise they are discarded.
            if (dcSettings != null && dcSettings.ClientLogging)
                _clientLogger = LoggerService.GetLogger("network.discovery");
            else
                _clientLogger = NullLogger.Instance;
            _receiveQ = new Queue();
            // The watchdog is created stopped; StartLocating and ResumeLocating start it. Its 5000
            // ms interval is the same one the location-service poll uses.
            connectionWatchDog = new System.Timers.Timer(CHECKFOR_LS_INTERVAL);
            connectionWatchDog.Elapsed += new ElapsedEventHandler(ConnectionWatchDog_Elapsed);
        }

        /// <summary>
        /// Releases the client and its connection.
        /// </summary>
        public void Dispose()
        {
            // Dispose of the unmanaged resources. 
            Dispose(true);

            // TELL the Garbage collector to NOT call the finalizer. since
            // we've already done the cleanup.  Note: "this" refers to
            // the current object.
            GC.SuppressFinalize(this);
        }

        // Finalizer as a safetly in case the user doesn't call the Dispose 
        // Routine, the Garbage collection finalizer thead will do the clean
        // up for us.
        //
        ~DiscoveryServiceClient()
        {
            Dispose(false);
        }

        //
        // Move the actuall work of clean-up to another function that can
        // be called from either the Dispose method or from within the 
        // finalized method.
        //
        protected void Dispose(bool disposing)
        {
            // Only the disposing path does any work; the finalizer path sends nothing and stops
            // nothing.
            if (disposing)
            {
                // dispose out the discovery packets    
                var packet = GenereateStaticDiscoveryPackets(false);
                // Turns off the directed requests while the link is still open; with no static
                // requests the packet is null and nothing is written.
                if (packet != null && _client != null)
                    _client.Write(packet);
                //terminate threads.
                _stopThread = true;
                // Free any other managed objects here.
                //
                StopCheckForLocationService();
                // The watchdog is not stopped here; its next tick stops it, sees _stopThread and
                // does not start it again.
                DestroyConnection();
            }
        }
        #region Properties 

        public Dictionary<DeviceIdentifier, DiscoveryPackage> Devices
        { 
            // Returns a new Dictionary copied from _Devices on each get, so callers can enumerate
            // or change it without touching the live table.
            get { return _Devices.ToDictionary(entry => entry.Key, entry => entry.Value);  }
        }

        LocatorServiceStates _locatorServiceState;

        /// <summary>
        /// Running is set only in DiscoveryServiceClient_Connected; Offline is set by
        /// DestroyConnection and by CheckforLocationService when no listener is found. Every set
        /// raises PropertyChanged, even if the value is unchanged.
        /// </summary>
        public LocatorServiceStates LocatorServiceState
        {
            get { return _locatorServiceState; }
            protected set
            {
                _locatorServiceState = value;
                RaisePropertyChanged("LocatorServiceState");
            }
        }

        /// <summary>
        /// Builds a new dictionary on each get by parsing every stored key back into an IPAddress;
        /// the keys came from IPAddress.ToString, so each parse succeeds.
        /// </summary>
        public Dictionary<IPAddress, CVTableDevice> StaticRequest
        {
            get
            {
                var req = new Dictionary<IPAddress, CVTableDevice>();
                foreach (KeyValuePair<string, CVTableDevice> entry in _StaticRequests)
                    req.Add(IPAddress.Parse(entry.Key), entry.Value);
                return req;
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// DeviceArrival is raised on a thread-pool thread for every accepted discovery packet,
        /// repeats included. DeviceRemoval is raised on timer threads or on the threads running the
        /// connection handlers, sometimes more than once for the same device.
        /// </summary>
        public event DeviceArrivalDelegate DeviceArrival;
        public event DeviceRemovalDelegate DeviceRemoval;
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
#region IDisocoveryClient Members

        /// <summary>
        /// Interface to calling appliction.
        /// </summary>
        /// <param name="deviceMask">EAcitveProduct  set of devices to locate.</param>
        public void StartLocating(EActiveProduct deviceMask)
        {
            _clientLogger.Info("[DiscoveryServiceClient][StartLocating] {0}",deviceMask.ToString());
            // The mask must be set before the first check, because a successful connect sends it
            // in the enable packet. The check runs at once on this thread, so the client may
            // connect or start polling before the watchdog's first tick.
            _devicesToLocate = MapDeviceFamilytoApp(deviceMask);
            // periodically check if location service is running
            CheckforLocationService(null, null);
            connectionWatchDog.Start();
            
        }

        /// <summary>
        /// Interface to calling appliction.
        /// </summary>
        public void ResumeLocating()
        {
            // Acts only while the watchdog timer is stopped, as after StopLocating or
            // SuspendLocating. It reuses the app mask already set, and clears _stopThread so that
            // connecting is allowed again.
            if (!connectionWatchDog.Enabled)
            {
                _stopThread = false;
                CheckforLocationService(null, null);
                connectionWatchDog.Start();
            }
        }
        /// <summary>
        /// Interface to controlling application.
        /// </summary>
        public void SuspendLocating()
        {
            // Unlike StopLocating, this also stops the location-service poll, so nothing runs
            // until ResumeLocating.
            _stopThread = true;
            // periodically check if location service is running
            StopCheckForLocationService();
            connectionWatchDog.Stop();
            // Devices are dropped without DeviceRemoval events.
            _Devices.Clear();
            if (_client != null)
            {
                try
                {
                    // Disable packets for the normal and directed requests go out before
                    // CDisconnect and the socket close, while the link can still carry them.
                    WriteByteArrayToClient(GenerateDiscoveryPackets(false));
                    //Static request
                    WriteByteArrayToClient(GenereateStaticDiscoveryPackets(false));
                    // send disconnect 
                    _client.Write(C1Packet.PacketToByteArray((new CDisconnect()).GetPacketData()));
                    _client.Disconnect();
                }
                catch (InvalidOperationException ex)
                {
                    LoggerService.GetLogger().Error("[DiscoveryServiceClient][StopLocating] 1 Error {0} ", ex.ToString());
                }
                catch (NullReferenceException ex)
                {
                    LoggerService.GetLogger().Error("[DiscoveryServiceClient][StopLocating] 2 Error {0} ", ex.ToString());
                }
                catch (Exception ex)
                {
                    LoggerService.GetLogger().Error("[DiscoveryServiceClient][StopLocating] 3 Error {0} ", ex.ToString());
                    _clientLogger.Error(ex.ToString());
                }
                finally
                {
                    // _client is nulled whatever happened, with its handlers still attached; a
                    // later Disconnected event then finds no client, sets the state Offline and,
                    // with _stopThread set, does not reconnect.
                    _client = null;
                }
            }
        }
        /// <summary>
        /// Interface to controlling application.
        /// </summary>
        public void StopLocating()
        {
            // signal threads to stop execution.
            _stopThread = true;
            // periodically check if location service is running
            connectionWatchDog.Stop();
            // Cleared without DeviceRemoval events. Any poll timer keeps running; once a tick
            // finds the port in use, it stops the poll and, with _stopThread set, does not
            // connect.
            _Devices.Clear();
            if (_client != null)
            {
                try
                {
                    WriteByteArrayToClient(GenerateDiscoveryPackets(false));
                    //Static request
                    WriteByteArrayToClient(GenereateStaticDiscoveryPackets(false));
                    // send disconnect 
                    _client.Write(C1Packet.PacketToByteArray((new CDisconnect()).GetPacketData()));
                    _client.Disconnect();
                }
                catch (InvalidOperationException ex)
                {
                    LoggerService.GetLogger().Error("[DiscoveryServiceClient][StopLocating] 1 Error {0} ", ex.ToString());
                }
                catch (NullReferenceException ex)
                {
                    LoggerService.GetLogger().Error("[DiscoveryServiceClient][StopLocating] 2 Error {0} ", ex.ToString());
                }
                catch (Exception ex)
                {
                    LoggerService.GetLogger().Error("[DiscoveryServiceClient][StopLocating] 3 Error {0} ", ex.ToString());
                    _clientLogger.Error(ex.ToString());
                }
                finally
                {
                    _client = null;
                }
            }
        }
        /// <summary>
        /// Interface to discovery service
        /// </summary>
        /// <param name="irobj">IRCommand to send.</param>
        public void SendToLocator(IRCommand irobj)
        {
            // Only Discovery and Disconnect payloads are handled; any other type is logged and
            // dropped.
            switch (irobj.PayloadType)
            {
                case EPayloadType.Discovery:
                    // static request
                    CDiscovery discovery = irobj as CDiscovery;
                    // A discovery with no VTable devices does nothing; each listed device is
                    // handled on its own, so one call can send several packets.
                    if (discovery != null && (discovery.VTable.VTableDevice.Length > 0))
                    {
                        foreach (CVTableDevice device in discovery.VTable.VTableDevice)
                        {
                            IPAddress ipAddress = new IPAddress(0);
                            if (IPAddress.TryParse(Regex.Replace(device.IPAddress, @"0*([0-9]+)", "${1}"), out ipAddress))
                            {
                                // Enable 1 adds the address if it is new, and any other value
                                // removes it. When the state is Running, the full directed list is
                                // sent at once; otherwise it is only stored and goes out on the
                                // next connect.
                                if (discovery.Enable == 1)
                                {
                                    // Keyed by the parsed address text, so differently padded
                                    // forms of one address share an entry, and a repeat keeps the
                                    // first CVTableDevice.
                                    if (!_StaticRequests.ContainsKey(ipAddress.ToString()))
                                    {
                                        using (Mutex mut = new Mutex(false, "StaticDiscovery"))
                                        {
                                            _StaticRequests.Add(ipAddress.ToString(), device);
                                        }
                                        _clientLogger.Debug("[DiscoveryServiceClient][SendToLocator] ADDING static request to " + ipAddress.ToString());
                                    }
                                    // update state request only if running
                                    if (LocatorServiceState == LocatorServiceStates.Running)
                                        WriteByteArrayToClient(GenereateStaticDiscoveryPackets(discovery.Enable == 1));
                                }
                                else
                                {
                                    
                                    // update server only if already running
                                    if (LocatorServiceState == LocatorServiceStates.Running)
                                        WriteByteArrayToClient(GenereateStaticDiscoveryPackets(discovery.Enable == 1));
                                    // The disable packet just sent was built before this removal,
                                    // so it lists every stored static request, including this one.
                                    // The entry is removed whether or not that packet went out.
                                    using (Mutex mut = new Mutex(false, "StaticDiscovery"))
                                    {
                                        if (_StaticRequests.ContainsKey(ipAddress.ToString()))
                                        {
                                            _StaticRequests.Remove(ipAddress.ToString());
                                        }
                                    }
                                    _clientLogger.Debug("[DiscoveryServiceClient][SendToLocator] REMOVING static request to " + ipAddress.ToString());
                                }
                            }
                        }
                    }
                    break;
                // A Disconnect payload is serialized and written as is; with no client it is
                // silently dropped.
                case EPayloadType.Disconnect:
                    // send to Locator service
                    WriteByteArrayToClient(C1Packet.PacketToByteArray(irobj.GetPacketData()));
                    break;
                default:
                    _clientLogger.Info("[DiscoveryServiceClient] received bad discovery packet.");
                    break;
            }
        }
 #endregion   
        /// <summary>
        /// Replaces any existing client, then builds a new one under a named mutex, which is shared
        /// by every process on the machine that opens the same name. If the mutex is not free
        /// within 3 s, it returns with no client; the watchdog then starts a poll, which tries
        /// again.
        /// </summary>
        void Connect()
        {
            if (_client != null)
            {
                _clientLogger.Error("[DiscoveryServiceClient][CreateConnection] TCP client already exists.");
                DestroyConnection();
            }
            using (Mutex mut = new Mutex(false, "Connect Mutex"))
            {
                if (!mut.WaitOne(TimeSpan.FromSeconds(3), false))
                {
                    _clientLogger.Info("[DiscoveryServiceClient][CreateConnection] returning connection already started.");
                    return;
                }
                _client = new TCPAsyncClient(_ipAddress, _port, 4096);
                // Handlers are attached before Connect so that a fast connect or failure is not
                // missed.
                _client.Connected += DiscoveryServiceClient_Connected;
                _client.Disconnected += DiscoveryServiceClient_Disconnected;
                _client.DataRead += DiscoveryServiceClient_DataRead;
                _client.ClientConnectException += new EventHandler<ExceptionEventArgs>(_client_ClientConnectException);
                _client.ClientReadException += new EventHandler<ExceptionEventArgs>(_client_ClientReadException);
                _client.Connect();
                mut.ReleaseMutex();
            }
        }

        

        /// <summary>
        /// Looks only at TCP listeners on this machine, on any local address; returns true when at
        /// least one listens on portNum.
        /// </summary>
        bool IsTCPPortInUse(int portNum)
        {
            var tcpEndPoints = from endPoint in IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpListeners().Cast<IPEndPoint>()
                              where endPoint.Port == portNum
                              select endPoint;
            if (tcpEndPoints == null) return false;
            return tcpEndPoints.FirstOrDefault() != null;
        }

        /// <summary>
        /// The 5 s poll is created only if none exists. Each call also raises DeviceRemoval for
        /// every device still in _Devices without removing any, so while the locator stays absent,
        /// each poll tick repeats these events.
        /// </summary>
        void StartCheckForLocationService()
        {
            // reset after the connection has been terminated
            if (_checkForLocationService == null)
            {
                _checkForLocationService = new System.Timers.Timer(CHECKFOR_LS_INTERVAL);
                _checkForLocationService.Elapsed += CheckforLocationService;
                _checkForLocationService.Enabled = true;
            }
            // we lost communications have the device exit.
            SendDeviceRemovalMessagesNoDiscovery();
        }

        /// <summary>
        /// Nulling the timer matters, because StartCheckForLocationService and the watchdog both
        /// test for null to decide whether a poll is needed.
        /// </summary>
        void StopCheckForLocationService()
        {
            if (_checkForLocationService != null)
            {
                _checkForLocationService.Enabled = false;
                _checkForLocationService.Elapsed -= CheckforLocationService;
                _checkForLocationService = null;
            }
        }

        /// <summary>
        /// Runs on each poll tick, and also directly with null arguments from StartLocating,
        /// ResumeLocating and the connection-failure handlers. A local listener on the port stops
        /// the poll and leads to Connect unless stopping; with no listener, the poll is made sure
        /// to run and the state is set Offline.
        /// </summary>
        void CheckforLocationService(object sender, ElapsedEventArgs e)
        {
            // this will except if a second instance tries to connect
            if (PortableLocatorRunning())
            {
                _clientLogger.Info("[DiscoveryServiceClient][CheckforLocationService] {0} is running.", LOCATORSERVICENAME);
                StopCheckForLocationService();
                if (_stopThread)
                {
                    //don't connect if app is trying to shutdown
                    StopCheckForLocationService();
                    return;
                }
                Connect();
            }
            else
            {
                StartCheckForLocationService();
                // still update the client status
                LocatorServiceState = LocatorServiceStates.Offline;
            }
        }

        /// <summary>
        /// Only queues the bytes and schedules a work item, so the read callback returns at once;
        /// one work item is queued per read.
        /// </summary>
        private void DiscoveryServiceClient_DataRead(object sender, DataReadEventArgs e)
        {
            // create work item and return
            lock (_receiveQLocker)
                _receiveQ.Enqueue(e.Data);
            ThreadPool.QueueUserWorkItem(ProcessReceiveQueue);
        }

        /// <summary>
        /// Each work item takes at most one buffer; an item that finds the queue empty returns at
        /// once. A buffer passed as state (a message's start with the bytes that follow it) is
        /// framed instead of one from the queue. Work items frame one at a time, so the reads of
        /// one message are joined in the order they came.
        /// </summary>
        private void ProcessReceiveQueue(object state)
        {
            // Monitor locks are reentrant, so the nested call at the end enters this lock again on
            // the same thread.
            lock (_receiveProcessLocker)
            {
                // Work items from QueueUserWorkItem get a null state; only the nested call below
                // passes a buffer.
                byte[] data = state as byte[];
                lock (_receiveQLocker)
                {
                    if (data == null && _receiveQ.Count > 0)
                        data = _receiveQ.Dequeue() as byte[];
                }
                // A work item that finds the queue empty, because an earlier item already took or
                // appended its buffer, ends here.
                if (data == null) return;
                IMessageFramer msgFramer =
                    new RmrMessageFramingBuffer(data, (uint) data.Length, "",
                        C1LocatorCommon.EDeviceType.DEVICE_TYPE_NONE);
                foreach (var msgIn in msgFramer.ExtractMsgs())
                {
                    uint outOfBoundsIndex = 0;
                    C1Packet.SPacket receivedPacket = C1Packet.ByteArrayToPacket(msgIn, ref outOfBoundsIndex);
                    CDiscovery discovery = new CDiscovery();
                    // Messages that don't parse as a discovery packet are logged as bad, and the
                    // loop goes on with the next one.
                    if (discovery.SetPacketData(receivedPacket))
                    {
                        // fix for device with bad IP addresses.
                        if ((discovery != null) && (discovery.VTable != null) && (discovery.VTable.VTableDevice != null) &&
                            (discovery.VTable.VTableDevice.Length > 0))
                        {
                            // Any exception here is swallowed, including a missing key in
                            // _appToDeviceTypeMap or one thrown by a DeviceArrival handler, so the
                            // rest of the buffer is still framed.
                            try
                            {
                                _clientLogger.Debug("[DiscoveryServiceClient][ProcessReceived] Device IP: " +
                                    discovery.VTable.VTableDevice[0].IPAddress);
                                // This local time stamp is stored in the package, and the removal
                                // timer compares it against DateTime.Now.Ticks.
                                long now = DateTime.Now.Ticks;
                                DiscoveryPackage discPack = CreateDiscoveryPackage(discovery, now);
                                IPAddress addr = new IPAddress(0);
                                if (discovery.VTable.VTableDevice.Length > 0 &&
                                    IPAddress.TryParse(discovery.VTable.VTableDevice[0].IPAddress, out addr))
                                {
                                    // Only the first VTable device supplies the serial number and
                                    // address; the family is the one chosen by
                                    // CreateDiscoveryPackage.
                                    var identifier = new DeviceIdentifier((ushort)discPack.DeviceType,
                                        discovery.VTable.VTableDevice[0].SerialNumber, addr);
                                    // Every accepted packet adds or replaces the stored entry,
                                    // renewing its time stamp, and raises DeviceArrival, even for
                                    // a device already known.
                                    AddNewDevice(identifier, discPack);
                                    // DeviceArrival runs on a thread-pool thread holding only the framing lock.
                                    if (this.DeviceArrival != null)
                                        DeviceArrival(discPack.DeviceType, identifier, msgIn, now);
                                    _clientLogger.Debug(string.Format(
                                        "[DiscoveryServiceClient][ProcessReceiveQueue] - DeviceArrival {0} of type {1} identified by {2}.",
                                        addr, discPack.DeviceType, identifier));
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    else
                    {
                        _clientLogger.Warn(
                            "[DiscoveryServiceClient][ProcessReceiveQueue] - Received BAD discovery packet.");
                    }
                }
                // Example: read A holds one and a half messages; the first is handled and the half
                // stays. If read B is already queued, B is taken and appended, and the nested call
                // frames both. If not, the half is queued; B's later work item frames the half
                // alone, finds it still incomplete, then takes B from the queue and appends it.
                if (msgFramer.StillHasData())
                {
                    lock (_receiveQLocker)
                    {
                        data = null;
                        // A waiting read is appended to the leftover bytes of an incomplete
                        // message; with none, the leftover goes back on the empty queue as its own
                        // buffer, so the work item of the next read frames it again.
                        if (_receiveQ.Count > 0)
                            data = _receiveQ.Dequeue() as byte[];
                        else
                            _receiveQ.Enqueue(msgFramer.Data);
                    }
                    if (data != null)
                    {
                        msgFramer.AppendBuffer(data, (uint) data.Length);
                        ProcessReceiveQueue(msgFramer.Data);
                    }
                }
            }
        }

        /// <summary>
        /// A first VTable device of type EDT_VSM_2 is filed as MANAGEHD, whatever the header says;
        /// otherwise the header's DeviceType picks the family through _appToDeviceTypeMap. Expects
        /// at least one VTable device, which the caller checks.
        /// </summary>
        DiscoveryPackage CreateDiscoveryPackage(CDiscovery discovery, long arrivalTickCount)
        {
            DiscoveryPackage discPack = null;
            if (discovery.VTable.VTableDevice[0].DeviceType == (ushort)EUtahDeviceType.EDT_VSM_2)
                discPack = new DiscoveryPackage(C1LocatorCommon.EDeviceType.DEVICE_TYPE_MANAGEHD, discovery, arrivalTickCount);
            else
            {
                discPack = new DiscoveryPackage(_appToDeviceTypeMap[(EUtahConsoleApp)discovery.DeviceType], discovery, arrivalTickCount);
            }
            return discPack;
        }

        protected void AddNewDevice( DeviceIdentifier identifier, DiscoveryPackage dp)
        {  
            lock (_deviceListLockObject)
            {
                // we've found an old device either a serial device or ip device remove it.
                foreach (KeyValuePair<DeviceIdentifier, DiscoveryPackage> entry in _Devices)
                {
                    if (identifier.DeviceFamily == (ushort)C1LocatorCommon.EDeviceType.DEVICE_TYPE_SOUNDWEB_LONDON)
                    {
            if (entry.Key.IPAddress.Equals(identifier.IPAddress))
                        {
                            _Devices.Remove(entry.Key);
                            // The loop stops right after a removal, so it never goes on over the
                            // changed collection.
                            break;
                        }
                    }
                    else
                    {
                        if ((entry.Key.SerialNumber == identifier.SerialNumber) &&  entry.Key.IPAddress.Equals(identifier.IPAddress))
                        {
                            _Devices.Remove(entry.Key);
                            break;
                        }
                    }
                }
                _Devices.Add(identifier, dp);
            }
            _clientLogger.Debug(string.Format("[DiscoveryServiceClient][AddNewDevice] Adding/Updating device from discovery service at {0} of type {1}", identifier.IPAddress.ToString(), dp.DeviceType));
        }

        /// <summary>
        /// Called on each connect; the 10 s timer is created only if none exists. Each call also
        /// raises DeviceRemoval for every device already held, without removing it; such entries
        /// stay until a packet renews them or they age out.
        /// </summary>
        void StartDeviceRemovalTimer()
        {
            // reset after reconnect
            if (_deviceRemovalTimer == null)
            {
                _deviceRemovalTimer = new System.Timers.Timer(DEVICE_REMOVAL_TIMER_INTERVAL);
                _deviceRemovalTimer.Elapsed += new ElapsedEventHandler(DeviceRemovalTimerCallback);
                _deviceRemovalTimer.Enabled = true;
            }
            // remove old discovery packatges
            SendDeviceRemovalMessagesNoDiscovery();
        }

        void StopDeviceRemovalTimer()
        {
            if (_deviceRemovalTimer != null)
            {
                _deviceRemovalTimer.Stop();
                _deviceRemovalTimer.Enabled = false;
                // A new delegate for the same method and instance equals the one added, so -=
                // detaches it; nulling the field lets the next connect create a fresh timer.
                _deviceRemovalTimer.Elapsed -= new ElapsedEventHandler(DeviceRemovalTimerCallback);
                _deviceRemovalTimer = null;
            }
        }

        /// <summary>
        /// Copies the table under the lock and picks entries older than DeviceRemovalTimeoutInTicks
        /// outside it. It then removes them under the lock again, and raises DeviceRemoval only
        /// after the lock is released, so handlers never run while holding it.
        /// </summary>
        private void DeviceRemovalTimerCallback(object sender, ElapsedEventArgs e)
        {
            var discDict = new Dictionary<DeviceIdentifier, DiscoveryPackage>();
            lock (_deviceListLockObject)
            {
                discDict = new Dictionary<DeviceIdentifier, DiscoveryPackage>(_Devices);
            }
            var devsToRemove = new Dictionary<DeviceIdentifier, DiscoveryPackage>();
            foreach (KeyValuePair<DeviceIdentifier, DiscoveryPackage> tmp in discDict)
            {
                if (DateTime.Now.Ticks - tmp.Value.TicksSinceLastSeen > DeviceRemovalTimeoutInTicks)
                    devsToRemove.Add(tmp.Key, tmp.Value);
            }
            lock (_deviceListLockObject)
            {
                foreach (var dp in devsToRemove)
                {
                    _Devices.Remove(dp.Key);
                }
            }
            foreach (KeyValuePair<DeviceIdentifier, DiscoveryPackage> entry in devsToRemove)
            {
                if (this.DeviceRemoval != null)
                    this.DeviceRemoval(entry.Key);
                _clientLogger.Debug("[DiscoveryServiceClient][DeviceRemovalThread] Request to remove {0} type {1} from discovery", entry.Key.ToString(), entry.Value.DeviceType);
            }
        }

        /// <summary>
        /// Same aging as DeviceRemovalTimerCallback, but on a dictionary the caller passes. That
        /// dictionary is copied and changed under _deviceListLockObject, and DeviceRemoval is
        /// raised for each entry removed.
        /// </summary>
        void DeviceRemovalOnList(Dictionary<DeviceIdentifier, DiscoveryPackage> listToScan)
        {
            var discDict = new Dictionary<DeviceIdentifier, DiscoveryPackage>();
            lock (_deviceListLockObject)
            {
                discDict = new Dictionary<DeviceIdentifier, DiscoveryPackage>(listToScan);
            }
            var devsToRemove = new Dictionary<DeviceIdentifier, DiscoveryPackage>();
            foreach (KeyValuePair<DeviceIdentifier, DiscoveryPackage> tmp in discDict)
            {
                if (DateTime.Now.Ticks - tmp.Value.TicksSinceLastSeen > DeviceRemovalTimeoutInTicks)
                    devsToRemove.Add(tmp.Key, tmp.Value);
            }
            lock (_deviceListLockObject)
            {
                foreach (var dp in devsToRemove)
                {
                    listToScan.Remove(dp.Key);
                }
            }
            foreach (KeyValuePair<DeviceIdentifier, DiscoveryPackage> entry in devsToRemove)
            {
                if (this.DeviceRemoval != null)
                    this.DeviceRemoval(entry.Key);
                _clientLogger.Debug("[DiscoveryServiceClient][DeviceRemovalThread] Request to remove {0} type {1} from discovery", entry.Key.ToString(), entry.Value.DeviceType);
            }
        }

        /// <summary>
        /// Any data type not listed, EDT_NONE included, maps to DEVICE_TYPE_NONE; EDT_VSM_2 goes to
        /// MANAGEHD, as in CreateDiscoveryPackage.
        /// </summary>
        C1LocatorCommon.EDeviceType MapRoomrDeviceTypeToDeviceFamily(EDataType deviceType)
        {
            C1LocatorCommon.EDeviceType fMap = C1LocatorCommon.EDeviceType.DEVICE_TYPE_NONE;
            switch (deviceType)
            {
                // Maestro
                case EDataType.EDT_Maestro:
                    fMap = C1LocatorCommon.EDeviceType.DEVICE_TYPE_MAESTRO;
                    break;
                // Soundweb London
                case EDataType.EDT_8801:
                    fMap = C1LocatorCommon.EDeviceType.DEVICE_TYPE_SOUNDWEB_LONDON;
                    break;
                // AP2
                case EDataType.EDT_1350:
                case EDataType.EDT_1510:
                case EDataType.EDT_1600:
                case EDataType.EDT_1610:
                case EDataType.EDT_1611:
                case EDataType.EDT_1700:
                case EDataType.EDT_1710:
                case EDataType.EDT_1711:
                case EDataType.EDT_1800:
                case EDataType.EDT_1801:
                    fMap = C1LocatorCommon.EDeviceType.DEVICE_TYPE_ACCESS;
                    break;
                // VSM2
                case EDataType.EDT_VSM_2:
                    fMap = C1LocatorCommon.EDeviceType.DEVICE_TYPE_MANAGEHD;
                    break;
                // Unknown
                case EDataType.EDT_NONE:
                default:
                    fMap = C1LocatorCommon.EDeviceType.DEVICE_TYPE_NONE;
                    break;
            }
            return fMap;
        }

        /// <summary>
        /// Counts a local listener on _port as the locator running, even though the link itself
        /// goes to _ipAddress.
        /// </summary>
        bool PortableLocatorRunning()
        {
            return IsTCPPortInUse(_port);
        }

        /// <summary>
        /// True when the named Windows service is installed and running, or when any process of
        /// that name exists; an installed but stopped service falls through to the process check.
        /// </summary>
        bool IsLegacyLocatorRunning()
        {
            // see if service is installed
            if (WindowsService.ServiceIsInstalled(LOCATORSERVICENAME))
            {
                // is it running
                if (WindowsService.IsServiceRunning(LOCATORSERVICENAME))
                    return true;
                // else fall through
            }
            if (Process.GetProcessesByName(LOCATORSERVICENAME).FirstOrDefault() != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// With LocatorAsApp, only a running process counts; otherwise an installed service counts,
        /// or failing that a running process. Reads dcSettings, so it needs the configuration
        /// section to have loaded.
        /// </summary>
        bool LocatorInstalled()
        {
            bool result = false;
            if (dcSettings.LocatorAsApp)
            {
                result = (Process.GetProcessesByName(LOCATORSERVICENAME).FirstOrDefault() != null);
            }
            else
            {
                result = WindowsService.ServiceIsInstalled(LOCATORSERVICENAME);
                if (!result)
                {
                    result = (Process.GetProcessesByName(LOCATORSERVICENAME).FirstOrDefault() != null);
                }
            }
            return result;
        }

        /// <summary>
        /// Read failures, connect failures and disconnects are handled alike: the link is torn down
        /// and the state set Offline. Then, unless stopping, the service check runs at once to
        /// reconnect or start polling.
        /// </summary>
        private void _client_ClientReadException(object sender, ExceptionEventArgs e)
        {
            DestroyConnection();
            _clientLogger.Info("[DiscoveryServiceClient][_client_ClientReadException] {0} Start Check for location service.", e.Exception.ToString());
            if (_stopThread)
                //don't try to reconnect as app is shutting down.
                return;
            CheckforLocationService(null, null);
        }

        private void _client_ClientConnectException(object sender, ExceptionEventArgs e)
        {
            DestroyConnection();
            _clientLogger.Info("[DiscoveryServiceClient][_client_ClientConnectException] {0} Start Check for location service.", e.Exception.ToString());
            if (_stopThread)
                //don't try to reconnect as app is shutting down.
                return;
            CheckforLocationService(null, null);
        }

        /// <summary>
        /// e is plain EventArgs here, so the log shows only its type name.
        /// </summary>
        private void DiscoveryServiceClient_Disconnected(object sender, EventArgs e)
        {
            DestroyConnection();
            _clientLogger.Info("[DiscoveryServiceClient][DiscoveryServiceClient_Disconnected] {0} Start Check for location service.", e.ToString());
            if (_stopThread)
                //don't try to reconnect as app is shutting down.
                return;
            CheckforLocationService(null, null);
        }

        /// <summary>
        /// Raises DeviceRemoval over a copy of the current table, so changes to _Devices by
        /// handlers don't disturb the loop; the entries themselves stay.
        /// </summary>
        void SendDeviceRemovalMessagesNoDiscovery()
        {
            foreach (KeyValuePair<DeviceIdentifier, DiscoveryPackage> discoveryPackage in new Dictionary<DeviceIdentifier, DiscoveryPackage>(_Devices))
            {
                if (DeviceRemoval != null)
                    DeviceRemoval(discoveryPackage.Key);
            }
        }

        /// <summary>
        /// Rechecks the local listener before doing anything. Only then are the enable packets
        /// sent, the state set Running (which lets SendToLocator push directed changes live), and
        /// the removal timer started; if the listener is gone, nothing is sent and the state is
        /// unchanged.
        /// </summary>
        private void DiscoveryServiceClient_Connected(object sender, EventArgs e)
        {
            if (PortableLocatorRunning())
            {
                WriteByteArrayToClient(GenerateDiscoveryPackets());
                //Static request
                WriteByteArrayToClient(GenereateStaticDiscoveryPackets());
                LocatorServiceState = LocatorServiceStates.Running;
                StartDeviceRemovalTimer();
               
                _clientLogger.Info("[DiscoveryServiceClient][DiscoveryServiceClient_Connected] has sent discovery message to service.");
            }
        }

        /// <summary>
        /// Builds one packet whose DeviceType is the whole app mask, asking for service broadcast
        /// and CVTable discovery on a single network. The VSM2 and ManageHD bits each add a nested
        /// discovery for that app as routing info. Example: mask Access|VSM2 yields one packet with
        /// both bits and one nested VSM2 entry; enable false builds the matching off request.
        /// </summary>
        byte[] GenerateDiscoveryPackets(bool enable = true)
        {
            var discovery = new CDiscovery()
            {
                DeviceType = (ushort)_devicesToLocate,
                Enable = Convert.ToByte(enable),
                DiscoveryLevel = (byte)EDiscoveryLevel.DL_SINGLE_NETWORK,
                DiscoveryStrategies = (uint)(EDiscoveryStrategy.DS_DENON_SERVICEBROADCAST | EDiscoveryStrategy.DS_DENON_CVTABLE),
                };
            // Send all devices
            if (_devicesToLocate.HasFlag(EUtahConsoleApp.VSM2))
            {
                var iCmd = new CDiscovery() { DeviceType = (ushort)EUtahConsoleApp.VSM2, Enable = Convert.ToByte(enable) };
                discovery.AddRoutingInfo(iCmd.GetPacketData());
            }
            if (_devicesToLocate.HasFlag(EUtahConsoleApp.ManageHD))
            {
                var iCmd = new CDiscovery() { DeviceType = (ushort)EUtahConsoleApp.ManageHD, Enable = Convert.ToByte(enable) };
                discovery.AddRoutingInfo(iCmd.GetPacketData());
            }
            return C1Packet.PacketToByteArray(discovery.GetPacketData()); ;
        }

        /// <summary>
        /// Returns null when no directed requests exist. Otherwise it builds one packet with
        /// DirectedIP set and only CVTable discovery, carrying a copy of every stored
        /// CVTableDevice, with Count set to their number as a ushort; routing entries for VSM2 and
        /// ManageHD are added as in GenerateDiscoveryPackets.
        /// </summary>
        byte[] GenereateStaticDiscoveryPackets(bool enable = true)
        {
            if (StaticRequest.Count() > 0)
            {
                Dictionary<IPAddress, CVTableDevice> myList = StaticRequest; 
                CDiscovery copy = new CDiscovery()
                {
                    DeviceType = (ushort)_devicesToLocate,
                    Enable = Convert.ToByte(enable),
                    DiscoveryLevel = (byte)EDiscoveryLevel.DL_SINGLE_NETWORK,
                    DirectedIP = true,
                    DiscoveryStrategies = (uint)EDiscoveryStrategy.DS_DENON_CVTABLE,
                };
                var tmp = myList.Values.Select(d => new CVTableDevice(d));
                var tempDevicelist = tmp.ToArray();
                copy.VTable.Count = (ushort)tempDevicelist.Length;
                copy.VTable.VTableDevice = tmp.ToArray();

                // Send all devices
                if (_devicesToLocate.HasFlag(EUtahConsoleApp.VSM2))
                {
                    var iCmd = new CDiscovery() { DeviceType = (ushort)EUtahConsoleApp.VSM2, Enable = Convert.ToByte(enable) };
                    copy.AddRoutingInfo(iCmd.GetPacketData());
                }
                if (_devicesToLocate.HasFlag(EUtahConsoleApp.ManageHD))
                {
                    var iCmd = new CDiscovery() { DeviceType = (ushort)EUtahConsoleApp.ManageHD, Enable = Convert.ToByte(enable) };
                    copy.AddRoutingInfo(iCmd.GetPacketData());
                }
                return C1Packet.PacketToByteArray(copy.GetPacketData());
            }
            return null;
        }

        /// <summary>
        /// Stops the removal timer and detaches every handler before disposing the client, so its
        /// teardown cannot call back here. Sets the state Offline even when there was no client;
        /// exceptions are logged to both loggers and not rethrown.
        /// </summary>
        void DestroyConnection()
        {
            try
            {
                StopDeviceRemovalTimer();
                if (_client != null)
                {
                    // end locator service and socket
                    _client.Connected -= this.DiscoveryServiceClient_Connected;
                    _client.Disconnected -= this.DiscoveryServiceClient_Disconnected;
                    _client.DataRead -= DiscoveryServiceClient_DataRead;
                    _client.ClientConnectException -= new EventHandler<ExceptionEventArgs>(_client_ClientConnectException);
                    _client.ClientReadException -= new EventHandler<ExceptionEventArgs>(_client_ClientReadException);
                    // need to dispose of client here
                    _client.Dispose();
                    _client = null;
                }
                LocatorServiceState = LocatorServiceStates.Offline;
            }
            catch (Exception ex)
            {
                LoggerService.GetLogger().Error("[DiscoveryServiceClient][DestroyConnection] Error {0} ", ex.ToString());
                _clientLogger.Error("[DiscoveryServiceClient][DestroyConnection] expirenced an exception of {0}", ex.ToString());
            }
        }

        /// <summary>
        /// The handler is copied to a local first, so an unsubscribe between the null check and the
        /// call cannot cause a NullReferenceException.
        /// </summary>
        public void RaisePropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                CheckPropertyName(propertyName);
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// With Conditional("DEBUG"), calls are kept only in builds that define DEBUG; there, an
        /// unknown property name throws InvalidOperationException out of RaisePropertyChanged.
        /// </summary>
        [Conditional("DEBUG"), DebuggerStepThrough]
        public void CheckPropertyName(string propertyName)
        {
            if (TypeDescriptor.GetProperties(this)[propertyName] == null)
            {
                string msg = String.Format("Could not find property \"{0}\"", propertyName);
                throw new InvalidOperationException(msg);
            }
        }
#region Constants
        
        /// <summary>
        /// Milliseconds; shared by the watchdog and the location-service poll.
        /// </summary>
        const double CHECKFOR_LS_INTERVAL = 5000;
        /// <summary>
        /// Milliseconds between age checks by DeviceRemovalTimerCallback.
        /// </summary>
        const double DEVICE_REMOVAL_TIMER_INTERVAL = 10000;
#endregion

#region Member variables
        /// <summary>
        /// Null when the DiscoveryClientSettings section is absent or failed to load.
        /// </summary>
        LocatorUtils.ConfigSections.DiscoveryClientSettings dcSettings;
        System.Timers.Timer _checkForLocationService;
        System.Timers.Timer connectionWatchDog;
        System.Timers.Timer _deviceRemovalTimer;
        /// <summary>
        /// Set by StopLocating, SuspendLocating and Dispose, and cleared only by ResumeLocating;
        /// the watchdog, the service check and the connection handlers read it before reconnecting.
        /// </summary>
        bool _stopThread;
#endregion

        /// <summary>
        /// Skips null data, such as the result of GenereateStaticDiscoveryPackets with no requests,
        /// and does nothing while no client exists.
        /// </summary>
        void WriteByteArrayToClient(byte[] data)
        {
            if (data == null) return;
            if (_client != null)
                _client.Write(data);
        }
        
        /// <summary>
        /// ORs in one app bit for each recognised product flag; All adds nothing itself, and
        /// unlisted flags are ignored. Example: AP2_Apps|VSM2 gives Access|VSM2.
        /// </summary>
        EUtahConsoleApp MapDeviceFamilytoApp(EActiveProduct deviceFamily)
        {
            var appMask = EUtahConsoleApp.NoApp;
            var vals = CommonMethods.GetFlagValues<EActiveProduct>(deviceFamily);
            foreach (var val in vals)
            {
                switch (val)
                {
                    case EActiveProduct.Apps:
                        appMask |= EUtahConsoleApp.Console;
                        break;
                    case EActiveProduct.AP2_Apps:
                        appMask |= EUtahConsoleApp.Access;
                        break;
                    case EActiveProduct.ManageHD:
                        appMask |= EUtahConsoleApp.ManageHD;
                        break;
                    case EActiveProduct.VSM2:
                        appMask |= EUtahConsoleApp.VSM2;
                        break;
                    case EActiveProduct.TimpNR:
                        appMask |= EUtahConsoleApp.TelvevanNR;
                        break;
                    case EActiveProduct.Huddle:
                        appMask |= EUtahConsoleApp.Huddle;
                        break;
                    case EActiveProduct.All:
                        break;
                }
            }
            return appMask;
        }

        /// <summary>
        /// Stops itself first so a slow run cannot overlap the next tick, and starts again in
        /// finally unless stopping. It starts the poll only when none exists and the state is not
        /// Running, so a link dropped with no poll left gets one within about 5 s.
        /// </summary>
        void ConnectionWatchDog_Elapsed(object sender, ElapsedEventArgs e)
        {
            connectionWatchDog.Stop();
            if (_stopThread) return;
            try
            {
                if (!_stopThread)
                {
                    //the legacy locator seems to like only one connection, so we don't want multiple threads trying to connect to it
                    if (_checkForLocationService == null)
                    {
                        if (LocatorServiceState != LocatorServiceStates.Running)
                            StartCheckForLocationService();
                    }
                }
            }
            catch (Exception ex)
            {
                MyDebug.WriteLine("[DiscoveryServiceClient]", "[ConnectionWatchDog_Elapsed]", ex.ToString(), LogLevel.Error);
            }
            finally
            {
                if (!_stopThread)
                    connectionWatchDog.Start();
            }
        }
    }
}
