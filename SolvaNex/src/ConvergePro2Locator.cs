/*
 * Finds devices over UDP by sending discovery packets, encoded once per EPA protocol converter, on
 * a repeating timer. Each packet is broadcast on every address and mask pair reported by
 * LocatorBase.GetUnicastIPInfo, and is also sent by unicast to registered directed addresses.
 * Replies arrive on the same socket, are queued by Receive and decoded on the thread pool by the
 * converter that matches the reply's EPA version, then raised through GotDataEvt.
 * ConfigureFromDiscovery and the Add/Remove methods fill the shared query buffers,
 * directed-address table and strategy bits. StopLocating empties all of them, so queries must be
 * added again before or alongside each StartLocating.
 */
using System;
using System.Threading;
using System.Timers;

using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;

using System.Collections.Generic;
using System.Collections.Concurrent;

using Common.Collections;
using Common.Interfaces;
using System.Diagnostics;

using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;

using LocatorUtils;
using VelreNex;

using EPPT2RoomR_V3;

namespace SolvaNex
{
    public class ConvergePro2Locator : ILocatorBase, IDisposable
    {
        /// <summary>
        /// Listen port used by the parameterless constructor. SendDirected always sends to this
        /// port, even when a different listen port was given.
        /// </summary>
        protected const int _ConvergePro2Port = 3602;
        /// <summary>
        /// Timer period in seconds. StartLocating multiplies it by 1000, giving a 10000 ms
        /// interval.
        /// </summary>
        protected const int _DiscoverPollTimeInSeconds = 10;

        /// <summary>
        /// Null while not locating. StartLocating creates it only when it is null, and StopLocating
        /// sets it back to null, so repeated starts do not stack timers.
        /// </summary>
        protected System.Timers.Timer _Timer;
        /// <summary>
        /// Destination port for broadcast and unicast queries, and the argument to GetNetworkCards.
        /// The receive socket itself binds to an OS-chosen port, not to this one.
        /// </summary>
        private readonly int _ListenPort;
        /// <summary>
        /// Written into DeviceType on every decoded discovery reply, because the EPA replies do not
        /// carry it.
        /// </summary>
        protected Common.Utahsystem.EUtahConsoleApp _devType;
        /// <summary>
        /// Union of the strategy bits of the enabled discoveries. Only the low byte of each
        /// discovery's strategies reaches it, and StopLocating resets it to NONE.
        /// </summary>
        protected EDiscoveryStrategy _DiscoveryStrategy;
        /// <summary>
        /// One socket both sends the queries and receives the replies, so devices answer to its
        /// ephemeral port.
        /// </summary>
        private UdpClient _receiveUdpClient;

        /// <summary>
        /// The second argument receives the adapter flag that ProcessDiscoveryQueue looks up for
        /// the sender's address.
        /// </summary>
        internal delegate void GotDataDelegate(IRCommand data, bool isUSB);

        internal event GotDataDelegate GotDataEvt;

        /// <summary>
        /// While true, StartLocating ignores the call and each send loop returns at its next check.
        /// StopLocating sets it back to false.
        /// </summary>
        public bool StopFromAbove { get; internal set; }

        /// <summary>
        /// Counts completed send passes; a pass that returns early on a stop request is not
        /// counted.
        /// </summary>
        public ulong DebugIndex { get; set; }

        public int DeviceQueryBufferCount
        {
            get { return _DiscoveryQueryBuffers.Count; }
        }

        /// <summary>
        /// Order matters: ProcessDiscoveryQueue uses index n-1 for EPA version n and the last entry
        /// for any unknown version. AddDeviceFamilyQuery also compares this list's count with the
        /// buffer count.
        /// </summary>
        private readonly List<IRoomrConverter> _epaConverterVersions = new List<IRoomrConverter>
        {
            new EPATimp2RoomR_V1.EPAT2RoomR(),
            new BraveRex.EPAT2RoomR(),
            new EPATimp2RoomR_V3.EPAT2RoomR(),
            new SellaTia.EPAT2RoomR(),
            new CyviVia.EPAT2RoomR(),
            new VelviRix.EPAT2RoomR(),
            new ObroNia.EPAT2RoomR(),
            new RenroNor.EPAT2RoomR()
        };

        /// <summary>
        /// Encoded query packets; every timer tick sends each one to every target.
        /// </summary>
        protected ConcurrentHybridList<byte[]> _DiscoveryQueryBuffers = new ConcurrentHybridList<byte[]>();
        /// <summary>
        /// Key is the IP text from a VTable device; value is the strategy bits of the discovery
        /// that registered it. A nonzero count keeps RemoveDeviceFamilyQuery from clearing the
        /// buffers.
        /// </summary>
        protected ConcurrentHybridDictionary<string, EDiscoveryStrategy> _UnicastIPDict = new ConcurrentHybridDictionary<string, EDiscoveryStrategy>();
        /// <summary>
        /// Filled by Receive and drained by ProcessDiscoveryQueue; each enqueue and dequeue happens
        /// under _queueLock.
        /// </summary>
        private readonly ConcurrentHybridQueue<QueueData> _RecCommandQueue = new ConcurrentHybridQueue<QueueData>();
        private readonly object _queueLock = new object();

        internal ConcurrentHybridDictionary<IPAddress, SocketWatcher> SocketWatchers { get; } = new ConcurrentHybridDictionary<IPAddress, SocketWatcher>();

        /// <summary>
        /// Only stores settings; nothing is sent or received until StartLocating.
        /// </summary>
        internal ConvergePro2Locator(int listenPort, Common.Utahsystem.EUtahConsoleApp dtype)
        {
            _ListenPort = listenPort;
            _devType = dtype;
        }

        /// <summary>
        /// Uses port 3602 and the CONVERGE_PRO2 device type.
        /// </summary>
        public ConvergePro2Locator()
            : this(_ConvergePro2Port, Common.Utahsystem.EUtahConsoleApp.CONVERGE_PRO2)
        {
        }

        /// <summary>
        /// Runs Dispose, which logs, stops the timer and socket, and clears the directed table.
        /// </summary>
        ~ConvergePro2Locator()
        {
            Dispose();
        }

        public void Dispose()
        {
            Program.WriteToLogFile(ToString() + ".Dispose called", EventLogEntryType.Information);
            StopLocating();
            _UnicastIPDict.Clear();
        }

        /// <summary>
        /// Every converter encodes the discovery and all resulting packets are appended. The guard
        /// only compares counts. With eight converters that each return one packet, a first call
        /// gives 8 buffers and later calls add nothing. If one converter fails, only 7 are added,
        /// so the next call appends another full set.
        /// </summary>
        public void AddDeviceFamilyQuery(CDiscovery discovery)
        {
            Program.WriteToLogFile(string.Format("{0}.AddDeviceFamilyQuery called with level {1} query buffer count is {2}", ToString(), discovery.DiscoveryLevel, _DiscoveryQueryBuffers.Count), EventLogEntryType.Information);
            if (_DiscoveryQueryBuffers.Count != _epaConverterVersions.Count)
            {
                for (int versionIdx = 0; versionIdx < _epaConverterVersions.Count; versionIdx++)
                {
                    List<byte[]> bufList;
                    // The converter returns false when it cannot encode. versionIdx + 1 in the
                    // logs is the EPA version number that the converter handles.
                    if (_epaConverterVersions[versionIdx].ConvertToEPA(discovery, out bufList, null))
                    {
                        Program.WriteToLogFile(string.Format("{0}.AddDeviceFamilyQuery adding discovery packet for version {1}", ToString(), versionIdx + 1), EventLogEntryType.Information);
                        foreach (var buf in bufList)
                        {
                            _DiscoveryQueryBuffers.Add(buf);
                        }
                    }
                    else
                    {
                        Program.WriteToLogFile(string.Format("{0}.AddDeviceFamilyQuery Failed to translate discovery packet for version {1}", ToString(), versionIdx + 1), EventLogEntryType.Error);
                    }
                }
            }
            else
            {
                Program.WriteToLogFile(ToString() + ".AddDeviceFamilyQuery _DiscoveryQueryBuffers.Count == _epaConverterVersions.Count", EventLogEntryType.Information);
            }
            Program.WriteToLogFile(string.Format("{0}.AddDeviceFamilyQuery query buffer count is now {1}", ToString(), _DiscoveryQueryBuffers.Count), EventLogEntryType.Information);
        }

        /// <summary>
        /// Enable counts as true when it is nonzero. An enabled discovery adds its bits and
        /// packets, then starts locating. A disabled one removes its bits and packets.
        /// </summary>
        public void ConfigureFromDiscovery(CDiscovery discovery)
        {
            if (Convert.ToBoolean(discovery.Enable))
            {
                // The byte cast keeps only the low 8 bits of DiscoveryStrategies before they are
                // OR'd into the running set.
                _DiscoveryStrategy |= (EDiscoveryStrategy)(byte)discovery.DiscoveryStrategies;
                // Only this discovery's own bits decide whether it is treated as directed.
                if (((EDiscoveryStrategy)(byte)discovery.DiscoveryStrategies & EDiscoveryStrategy.DIRECTED_IP) == EDiscoveryStrategy.DIRECTED_IP)
                {
                    // A directed discovery registers its VTable addresses as well as the packets.
                    AddDirectedQuery(discovery);
                }
                else
                {
                    AddDeviceFamilyQuery(discovery);
                }
                // When the timer does not exist yet, StartLocating sends right away, so the
                // packets added just above go out on this thread before this method returns.
                StartLocating();
                return;
            }

            // Disabling clears this discovery's strategy bits from the running set.
            _DiscoveryStrategy &= ~(EDiscoveryStrategy)(byte)discovery.DiscoveryStrategies;
            // As in the enable branch, this tests only the bits carried by this discovery.
            if (((EDiscoveryStrategy)(byte)discovery.DiscoveryStrategies & EDiscoveryStrategy.DIRECTED_IP) == EDiscoveryStrategy.DIRECTED_IP)
            {
                // Removes only this discovery's addresses, and clears the packets once no
                // addresses and no broadcast bit remain.
                RemoveDirectedQuery(discovery);
            }
            else
            {
                RemoveDeviceFamilyQuery();
            }

            // StopLocating clears the packets and addresses of every discovery, not only this one,
            // so it runs only when this discovery is not directed.
            if (!discovery.DirectedIP)
            {
                StopLocating();
            }
        }

        /// <summary>
        /// Clears all query buffers only when the BROADCAST bit is off and no directed address
        /// remains. Returns true when it cleared them and false when it left them untouched.
        /// </summary>
        public virtual bool RemoveDeviceFamilyQuery()
        {
            // Despite the name, this holds the number of directed addresses.
            int broadcastCount = _UnicastIPDict.Count;
            Program.WriteToLogFile(string.Format("{0}.RemoveDeviceFamilyQuery query buffer count is now {1}", ToString(), _DiscoveryQueryBuffers.Count), EventLogEntryType.Information);
            if((_DiscoveryStrategy & EDiscoveryStrategy.BROADCAST) != EDiscoveryStrategy.BROADCAST &&
                broadcastCount == 0)
            {
                _DiscoveryQueryBuffers.Clear();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Registers each VTable address that is not already present, and makes sure the packets
        /// exist. Packets are shared: every buffer goes to every registered address, so a second
        /// address usually adds no new buffers because of the count guard.
        /// </summary>
        public void AddDirectedQuery(CDiscovery discovery)
        {
            Program.WriteToLogFile(string.Format("{0}.AddDirectedQuery called with level {1} query buffer count is {2}", ToString(), discovery.DiscoveryLevel, _DiscoveryQueryBuffers.Count), EventLogEntryType.Information);
            if (discovery != null && discovery.VTable != null && discovery.VTable.Count > 0)
            {
                foreach (var t in discovery.VTable.VTableDevice)
                {
                    if (!_UnicastIPDict.ContainsKey(t.IPAddress))
                    {
                        AddDeviceFamilyQuery(discovery);
                        // The stored bits matter later: an entry whose value is exactly
                        // DIRECTED_IP is sent to even when no local adapter shares its network.
                        _UnicastIPDict.Add(t.IPAddress, (EDiscoveryStrategy)(byte)discovery.DiscoveryStrategies);
                    }
                }
            }
        }

        /// <summary>
        /// Unregisters each listed address that is present. Addresses that are not present are
        /// skipped.
        /// </summary>
        public void RemoveDirectedQuery(CDiscovery discovery)
        {
            if (discovery != null && discovery.VTable != null && discovery.VTable.Count > 0)
            {
                var ipList = new List<string>();

                foreach (var vTableDevice in discovery.VTable.VTableDevice)
                {
                    if (_UnicastIPDict.ContainsKey(vTableDevice.IPAddress))
                    {
                        _UnicastIPDict.Remove(vTableDevice.IPAddress);
                        ipList.Add(vTableDevice.IPAddress);
                    }
                    Program.WriteToLogFile(ToString() + ".Calling RemoveDeviceFamilyQuery to clear out everything", EventLogEntryType.Information);
                    // Runs once per VTable device, so the buffers are cleared as soon as the table
                    // is empty and the BROADCAST bit is off.
                    RemoveDeviceFamilyQuery();
                }
            }
        }

        /// <summary>
        /// Stops the timer and socket; StopLocating then empties the buffers, addresses and
        /// strategy bits.
        /// </summary>
        public void ConnectionClosed()
        {
            RemoveDeviceFamilyQuery();
            StopLocating();
        }

        /// <summary>
        /// Creates the socket and then the timer, each only if it is missing, so calling it while
        /// running changes nothing. A pending stop request makes it return without doing anything.
        /// </summary>
        public void StartLocating()
        {
            if(StopFromAbove)
            {
                //we cancelled and got a late request to start.  Ignore it.
                return;
            }

            try
            {
                if (_receiveUdpClient == null)
                {
                    // Port 0 lets the OS pick a free port on all interfaces; replies to the
                    // queries come back to that port.
                    var localIpAddress = new IPEndPoint(IPAddress.Any, 0);

                    _receiveUdpClient = new UdpClient(localIpAddress);
                    // Starts the receive loop; Receive arms the next read each time it runs.
                    _receiveUdpClient.BeginReceive(new AsyncCallback(Receive), new UdpState(localIpAddress, _receiveUdpClient));
                }
            }
            catch (Exception e)
            {
                Program.WriteToLogFile(ToString() + ".StartLocating threw exception " + e.ToString(), EventLogEntryType.Error);
            }

            if (_Timer == null)
            {
                // 10 s × 1000 gives an interval of 10000 ms.
                _Timer = new System.Timers.Timer(_DiscoverPollTimeInSeconds * 1000);               //convert to seconds

                if (_Timer != null)
                {
                    _Timer.Elapsed += new System.Timers.ElapsedEventHandler(SendMsgTimer_Elapsed);
                    _Timer.Enabled = true;                          //enable it.
                    _Timer.AutoReset = true;                        //autoreset after each time.
                    
                    _Timer.Start();

                    Program.WriteToLogFile(ToString() + ".StartLocating -- Starting Timer", EventLogEntryType.Information);

                    // Runs a full send pass synchronously on the calling thread before
                    // StartLocating returns.
                    SendMsgTimer_Elapsed(null, null);              //send an immediate query
                    
                }
                else
                {
                    Program.WriteToLogFile(ToString() + ".StartLocating -- FAILURE DID NOT Start Timer", EventLogEntryType.Error);
                }
            }
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so a send pass can run at
        /// the same time as reply processing.
        /// </summary>
        private void SendMsgTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            SendDiscoveryMessages();
        }

        /// <summary>
        /// Stops the locator, waits 1 s, then starts it again with the same queries, directed
        /// addresses and strategy, which StopLocating clears.
        /// </summary>
        private void RestartLocating()
        {
            // StopLocating clears these collections and resets the strategy. Swapping in empty
            // objects first means those clears hit the new objects and the saved ones survive.
            var savedBuffers = _DiscoveryQueryBuffers;
            var savedUnicastIPDict = _UnicastIPDict;
            var savedStrategy = _DiscoveryStrategy;
            _DiscoveryQueryBuffers = new ConcurrentHybridList<byte[]>();
            _UnicastIPDict = new ConcurrentHybridDictionary<string, EDiscoveryStrategy>();
            StopLocating();
            // Blocks the calling thread, usually the timer thread in the middle of a send pass,
            // for one second before the socket and timer are recreated.
            Thread.Sleep(1000);
            _DiscoveryQueryBuffers = savedBuffers;
            _UnicastIPDict = savedUnicastIPDict;
            _DiscoveryStrategy = savedStrategy;
            // StopLocating has reset StopFromAbove, so this start goes ahead: it opens a new
            // socket and timer and runs a nested send pass before returning to the failed one.
            StartLocating();
        }

        /* Stop the Discovery Service */
        public virtual void StopLocating()
        {
            try
            {
                Program.WriteToLogFile(string.Format("{0}.StopLocating called. Broadcast Queries = {1}", ToString(),
                    _DiscoveryQueryBuffers.Count), EventLogEntryType.Information);
                // Stop errors are swallowed so that the socket is still closed and the state still
                // cleared.
                if (_Timer != null)
                {
                    try
                    {
                        _Timer.Stop();
                        _Timer.Enabled = false;
                        _Timer = null;

                        Program.WriteToLogFile(ToString() + ".StopLocating -- Stopped Timer",
                            EventLogEntryType.Information);
                    }
                    catch
                    {
                    }
                }

                // Closing the socket completes the pending BeginReceive, so Receive then sees
                // ObjectDisposedException and its loop ends.
                if (_receiveUdpClient != null)
                {
                    try
                    {
                        if (_receiveUdpClient != null)
                            _receiveUdpClient.Close();
                    }
                    catch (Exception e)
                    {
                        Program.WriteToLogFile(ToString() + ".StopLocating threw exception " + e.ToString(), EventLogEntryType.Error);
                    }

                    _receiveUdpClient = null;
                }
                // Queries, directed addresses and strategy are all dropped, so callers must
                // configure them again before the next start.
                _DiscoveryQueryBuffers.Clear();
                _UnicastIPDict.Clear();
                _DiscoveryStrategy = EDiscoveryStrategy.NONE;

                // Lets a later StartLocating proceed after an earlier stop request.
                StopFromAbove = false;

                Program.WriteToLogFile(ToString() + ".StopLocating -- STOPPING Receive UDP Client",
                    EventLogEntryType.Information);

                return;
            }
            catch (Exception Ex)
            {
                Program.WriteToLogFile(ToString() + ".StopLocating -- Error while suspending discovery service " + Ex.ToString(),
                    EventLogEntryType.Error);
            }
        }

        public static IPAddress GetBroadcastAddress(IPAddress address, IPAddress subnetMask)
        {
            var ipAdressBytes = address.GetAddressBytes();
            var subnetMaskBytes = subnetMask.GetAddressBytes();

            // For example, an IPv4 address paired with an IPv6 mask is rejected here.
            if (ipAdressBytes.Length != subnetMaskBytes.Length)
            {
                throw new ArgumentException("Lengths of IP address and subnet mask do not match.");
            }

            var broadcastAddress = new byte[ipAdressBytes.Length];
            for (int i = 0; i < broadcastAddress.Length; i++)
            {
                broadcastAddress[i] = (byte)(ipAdressBytes[i] | (subnetMaskBytes[i] ^ 255));
            }
            return new IPAddress(broadcastAddress);
        }

        /// <summary>
        /// For each buffer, broadcasts on every local address first, then sends unicasts when a
        /// directed strategy bit is set. A stop request is checked at every loop level so the pass
        /// ends quickly.
        /// </summary>
        private void SendDiscoveryMessages()
        {
            if (CheckStopFromAbove())
                return;

            // Read once per pass, so adapters that appear during the pass are used on the next
            // tick.
            var unicastIPv4NetworkInformationCol = LocatorBase.GetUnicastIPInfo();

            // Holds the byte count from the most recent Send; the log after each send reports it.
            int cnt = 0;
            int buffCount = 0;

            if(_DiscoveryQueryBuffers.Count > 0)
            {
                //since we are using a concurrentbag for the packets to send, we need to get all of the "packets" we want to send
                //right now in order to do the entire batch.  So we need to enumerate them.
                foreach (var buf in _DiscoveryQueryBuffers.Enumerables)
                {
                    if (CheckStopFromAbove())
                        return;

                    try
                    {
                        //do a broadcast of the packet
                        foreach (var uIpAddressInfo in unicastIPv4NetworkInformationCol)
                        {
                            if (CheckStopFromAbove())
                                return;

                            // Each local address and mask pair yields its own subnet broadcast
                            // target.
                            var broadcastAddress = GetBroadcastAddress(uIpAddressInfo.Address, uIpAddressInfo.IPv4Mask);

                            var endPoint = new IPEndPoint(broadcastAddress, _ListenPort);

                            try
                            {
                                Program.WriteToLogFile(string.Format("{0}.SendDiscoveryMessages sending buffer {1} to {2}", 
                                    ToString(), buffCount, broadcastAddress), EventLogEntryType.Information);
                                // Sending from the receive socket makes devices reply to the port
                                // that Receive is listening on.
                                cnt = _receiveUdpClient.Send(buf, buf.Length, endPoint);
                            }
                            catch (SocketException se)
                            {
                                // These three codes are expected on adapters that are down or
                                // unreachable, so they are not logged. No socket error triggers a
                                // restart.
                                if (se.SocketErrorCode != SocketError.AddressNotAvailable &&
                                    se.SocketErrorCode != SocketError.NetworkUnreachable &&
                                    se.SocketErrorCode != SocketError.HostUnreachable)
                                {
                                    Program.WriteToLogFile(string.Format("{0}.SendDiscoveryMessages Broadcast discovery threw a socket exception {1}. IP Address = {2}",
                                        ToString(), se.ToString(), endPoint.Address), EventLogEntryType.Error);
                                }
                            }
                            catch (Exception e)
                            {
                                /* Sometimes when the network locator threwup, we need to get away from the error condition and recreate the listener
                                 * Ignore local errors because it's possible that they are running with an evironment where there are no IP4 networks
                                 ENETDOWN - 10050L     WSAENETDOWN       "Network is down."
                                 ENETUNREACH - 10051L       WSAENETUNREACH "Network is unreachable."
                                 ENETRESET - 10052L     WSAENETRESET    "Network dropped connection on reset."
                                 ECONNABORTED - 10053L      WSAECONNABORTED "Connection closed."
                                 */
                                Program.WriteToLogFile(string.Format("{0}.SendDiscoveryMessages Broadcast discovery threw exception {1}. IP Address = {2}. Restarting Locator",
                                    ToString(), e.ToString(), endPoint.Address), EventLogEntryType.Error);
                                // Any other exception, for example from a closed or missing
                                // client, rebuilds the socket and timer in place.
                                RestartLocating();
                            }
                            Program.WriteToLogFile(string.Format("{0}.SendDiscoveryMessages broadcast to {1} sent {2} bytes",
                                ToString(), broadcastAddress, cnt), EventLogEntryType.Information);
                        }

                        //do our unicast sending for directed messages
                        if ((_DiscoveryStrategy & EDiscoveryStrategy.DIRECTED_IP) == EDiscoveryStrategy.DIRECTED_IP || (_DiscoveryStrategy & EDiscoveryStrategy.DIRECTED_IP_BROADCAST) == EDiscoveryStrategy.DIRECTED_IP_BROADCAST)
                        {
                            // Every local card is paired with every directed entry, so an entry
                            // can be sent to more than once per buffer.
                            foreach (var localIPAddress in LocatorBase.GetNetworkCards())
                            {
                                if (CheckStopFromAbove())
                                    return;

                                foreach (var kvp in _UnicastIPDict)
                                {
                                    if (CheckStopFromAbove())
                                        return;

                                    /* if the address is on this interface, send a packet out to the requested IP Address */
                                    /* a malformed address is skipped */
                                    IPAddress kvpAddress;
                                    // Unparseable keys are skipped. Because of the OR, an entry
                                    // stored as exactly DIRECTED_IP is sent once per local card:
                                    // with two cards it receives each buffer twice. Entries with
                                    // combined bits go only through cards on the same network.
                                    if (IPAddress.TryParse(kvp.Key, out kvpAddress) && (LocatorUtils.IPHelper.IsInSameNetworkAs(localIPAddress, kvpAddress) || kvp.Value == EDiscoveryStrategy.DIRECTED_IP))
                                    {
                                        Program.WriteToLogFile(string.Format("{0}.SendDiscoveryMessages sending unicast discovery from {1} to {2}", 
                                            ToString(), localIPAddress, kvp.Key), EventLogEntryType.Information);
                                        try
                                        {
                                            var ep = new IPEndPoint(kvpAddress, _ListenPort);
                                            cnt = _receiveUdpClient.Send(buf, buf.Length, ep);
                                        }
                                        catch (SocketException se)
                                        {
                                            // The same three codes are ignored here as for
                                            // broadcasts.
                                            if (se.SocketErrorCode != SocketError.AddressNotAvailable
                                                && se.SocketErrorCode != SocketError.NetworkUnreachable
                                                && se.SocketErrorCode != SocketError.HostUnreachable)
                                            {
                                                Program.WriteToLogFile(ToString() + ".SendDiscoveryMessages unicast discovery threw a socket exception " + se.ToString() + ". IP Address = " + kvp.Key, EventLogEntryType.Error);
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            /* Sometimes when the network locator threwup, we need to get away from the error condition and recreate the listener
                                             * Ignore local errors because it's possible that they are running with an evironment where there are no IP4 networks
                                             ENETDOWN - 10050L     WSAENETDOWN       "Network is down."
                                             ENETUNREACH - 10051L       WSAENETUNREACH "Network is unreachable."
                                             ENETRESET - 10052L     WSAENETRESET    "Network dropped connection on reset."
                                             ECONNABORTED - 10053L      WSAECONNABORTED "Connection closed."
                                             */
                                            Program.WriteToLogFile(ToString() + ".SendDiscoveryMessages unicast discovery threw exception " + e.ToString() + ". IP Address = " + kvp.Key + ". Restarting Locating.", EventLogEntryType.Error);
                                            // Restarts exactly as the broadcast branch does.
                                            RestartLocating();
                                        }
                                        Program.WriteToLogFile(string.Format("{0}.SendDiscoveryMessages unicast to {1} sent {2} bytes", 
                                            ToString(), kvp.Key, cnt), EventLogEntryType.Information);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Catches failures outside the per-send handlers so that the remaining
                        // buffers are still sent.
                        Program.WriteToLogFile(ToString() + ".SendDiscoveryMessages threw exception " + e.ToString(), EventLogEntryType.Error);
                    }

                    // buffCount only numbers the buffers in the log messages.
                    buffCount++;
                }
            }

            DebugIndex++;
        }

        /// <summary>
        /// Logs on every check that finds a stop request, so an aborted pass can log several times.
        /// </summary>
        private bool CheckStopFromAbove()
        {
            if (StopFromAbove)
            {
                Program.WriteToLogFile(ToString() + ".SendDiscoveryMessages stopping because stop from above is true", EventLogEntryType.Information);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Finishes one read and arms the next before doing any processing, so incoming datagrams
        /// keep being read while earlier ones are decoded. After StopLocating closes the socket,
        /// both the end and the re-arm throw ObjectDisposedException and the loop stops.
        /// </summary>
        private void Receive(IAsyncResult ar)
        {
            var udpState = ar.AsyncState as UdpState;
            // EndReceive overwrites this local with the sender's endpoint; udpState.endPoint keeps
            // the bound Any:0 value that the error logs print.
            var endPoint = udpState.endPoint;

            byte[] receiveBytes = null;
            try
            {
                // If this throws, receiveBytes stays null and nothing is queued.
                receiveBytes = udpState.client.EndReceive(ar, ref endPoint);
            }
            catch (ObjectDisposedException ode)
            {
                Program.WriteToLogFile(ToString() + ".Receive EndReceive from " + udpState.endPoint.Address.ToString() + " threw exception: " +
                    ode.ToString(), EventLogEntryType.Warning);
            }
            catch (Exception e)
            {
                Program.WriteToLogFile(ToString() + ".Receive EndReceive from " + udpState.endPoint.Address.ToString() + " threw exception: " +
                    e.ToString(), EventLogEntryType.Error);
            }

            try
            {
                // Uses the same state object, so every read in the loop shares the original socket
                // reference.
                udpState.client.BeginReceive(Receive, udpState);
            }
            catch (ObjectDisposedException ode)
            {
                Program.WriteToLogFile(ToString() + ".Receive EndReceive from " + udpState.endPoint.Address.ToString() + " threw exception: " +
                    ode.ToString(), EventLogEntryType.Warning);
            }
            catch (Exception e)
            {
                Program.WriteToLogFile(ToString() + ".Receive BeginReceive from " + udpState.endPoint.Address.ToString() + " threw exception: " +
                    e.ToString(), EventLogEntryType.Error);
            }

            try
            {
                // Empty or failed reads are not queued, but a processing work item is still
                // scheduled. One work item is queued per datagram, so several drains can run at
                // once.
                if (receiveBytes != null && receiveBytes.Length > 0)
                {
                    Program.WriteToLogFile(String.Format("{0}.Receive from {1} received reply of {2} bytes", ToString(), endPoint.Address.ToString(), receiveBytes.Length),
                        EventLogEntryType.Information);

                    //create queue data and save to queue for streaming processing
                    var queueData = new QueueData(endPoint.Address, receiveBytes);
                    // Same lock as the dequeue in ProcessDiscoveryQueue.
                    lock(_queueLock)
                    {
                        _RecCommandQueue.Enqueue(queueData);
                    }
                }

                //Start async recursive callback
                ThreadPool.QueueUserWorkItem(ProcessDiscoveryQueue);
            }
            catch (Exception e)
            {
                Program.WriteToLogFile(ToString() + ".Receive trying to process data threw exception: " +
                    e.ToString(), EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Turns the identify into a directed discovery and sends every converter's encoding of it
        /// to the identify's IP on port 3602. Each version uses its own short-lived UdpClient.
        /// </summary>
        internal void SendDirected(CIdentify identify)
        {
            for(int versionIdx = 0; versionIdx < _epaConverterVersions.Count; versionIdx++)
            {
                //CONVERGE PRO2 uses only EPA discovery packets, so we need to stuff it into an Discovery packet.
                var dscv = ConvertIdentifyToDiscovery(identify);
                List<byte[]> bufList;
                if (_epaConverterVersions[versionIdx].ConvertToEPA(dscv, out bufList, null))
                {
                    try
                    {
                        var udpClient = new UdpClient();
                        // IPAddress.Parse throws on malformed text; the catch below logs it and
                        // the loop moves on to the next version.
                        foreach(var buf in bufList)
                        {
                            //send directly to the IP Address specified in Identify packet
                            var ret = udpClient.Send(buf, buf.Length,
                                new IPEndPoint(IPAddress.Parse(identify.IPAddress), _ConvergePro2Port));

                            Program.WriteToLogFile(string.Format("{0}.SendDirected sent {1} bytes of data", 
                                ToString(), ret), EventLogEntryType.Information);
                        }

                        // Reached only when every send succeeded.
                        udpClient.Close();
                    }
                    catch (Exception e)
                    {
                        Program.WriteToLogFile(ToString() + ".SendDirected caught exception " + e.Message, EventLogEntryType.Error);
                    }
                }
                else
                {
                    Program.WriteToLogFile($"{ToString()}.SendDirected failed to convert data to send", EventLogEntryType.Error);
                }
            }
        }

        /// <summary>
        /// Nothing is raised when no handler is attached.
        /// </summary>
        protected void SendDeviceArrival(IRCommand data, bool isUSB)
        {
            Program.WriteToLogFile(string.Format("{0}.SendDeviceArrival send packet up. packet type = {1}", 
                ToString(), data.PayloadType), EventLogEntryType.Information);

            if (GotDataEvt != null)
                GotDataEvt(data, isUSB);
        }

        /// <summary>
        /// Builds a level-2 directed HOST discovery with one VTable entry that holds the target IP.
        /// The serial number and enable value travel in StatusMessage as "serial,enable", for
        /// example "ABC,1".
        /// </summary>
        private CDiscovery ConvertIdentifyToDiscovery(CIdentify identify)
        {
            // The nested VTable initializer has no new, so it sets Count and VTableDevice on the
            // VTable object that CDiscovery already holds.
            CDiscovery discover = new CDiscovery
            {
                DirectedIP = true,
                DiscoveryLevel = 2,
                DeviceType = (ushort)EDeviceType.HOST,
                VTable =
                {
                    Count = 1,
                    VTableDevice = new CVTableDevice[1]
                }
            };
            discover.VTable.VTableDevice[0] = new CVTableDevice { IPAddress = identify.IPAddress};
            discover.StatusMessage = string.Format("{0},{1}", identify.SerialNumber, identify.Enable);

            return discover;
        }

        /// <summary>
        /// Drains the shared queue until it is empty. Several of these can run at once, one per
        /// received datagram, and each dequeue is locked.
        /// </summary>
        private void ProcessDiscoveryQueue(object state)
        {
            QueueData queueData = null;
            // Maps local addresses to a tuple; Item2 is the flag passed up with each reply whose
            // sender address is in the map.
            var localCards = LocatorBase.GetNetworkCards(_ListenPort);

            while (_RecCommandQueue.Count > 0)
            {
                try
                {
                    lock (_queueLock)
                    {
                        // The outer Count check runs outside the lock, so another worker may
                        // already have taken the last item; queueData then stays null and this
                        // pass skips it.
                        if (_RecCommandQueue.Count > 0)
                        {
                            queueData = _RecCommandQueue.Dequeue();
                        }

                    }

                    if (queueData != null)
                    {
                        IRCommand IRcmd = null;

                        /* Get the wet data out */
                        var status = false;
                        // A sender that is not in the local-card map gets false.
                        var localAddressIsOnAdapter = localCards.ContainsKey(queueData.Address) ? localCards[queueData.Address].Item2 : false;

                        /* discover the type of data */
                        //1. Discover the type of data
                        var payloadTypeAndEpaVersion = CalsaFen.C1LocatorCommon.IsDataEPA(queueData.Data);

                        // Versions 1 to 8 select converter index 0 to 7; for example, version 3
                        // uses index 2. Any other version falls back to the last converter.
                        if (payloadTypeAndEpaVersion.Item2 <= 8 && payloadTypeAndEpaVersion.Item2 >= 1)
                        {
                            bool firstOnly;

                            Program.WriteToLogFile(String.Format("{0}.ProcessDiscoveryQueue EPA version is {1} using {2} ",
                                ToString(), 
                                payloadTypeAndEpaVersion.Item2,
                                _epaConverterVersions[payloadTypeAndEpaVersion.Item2-1].GetType().Namespace),
                                EventLogEntryType.Information);

                            // A false status, or an exception, leaves this item unreported apart
                            // from the log.
                            status = _epaConverterVersions[payloadTypeAndEpaVersion.Item2 - 1].ConvertFromEpa(null, queueData.Data, out IRcmd, out firstOnly);
                        }
                        else
                        {
                            Program.WriteToLogFile(ToString() + ".ProcessDiscoveryQueue unknown device type treating as latest EPA type.",
                                EventLogEntryType.Warning);

                            bool firstOnly;
                            status = _epaConverterVersions[_epaConverterVersions.Count - 1].ConvertFromEpa(null, queueData.Data, out IRcmd, out firstOnly);
                        }

                        if (status)
                        {
                            // Only discovery replies are completed with address, type and directed
                            // details; other payloads are forwarded as decoded.
                            if (IRcmd.PayloadType == EPayloadType.DISCOVERY)
                            {
                                var discovery = (CDiscovery)IRcmd;

                                /* CONVERGE Pro 2 code */
                                {
                                    // A reply from a registered directed address is flagged as
                                    // directed and carries the full running strategy set, not the
                                    // bits stored for that address.
                                    if (_UnicastIPDict.ContainsKey(queueData.Address.ToString()))
                                    {
                                        discovery.DirectedIP = true;
                                        discovery.DiscoveryStrategies = (uint)_DiscoveryStrategy;
                                    }

                                    // Set the IP address since EPA packets don't send it
                                    discovery.VTable.VTableDevice[0].IPAddress = queueData.Address.ToString();
                                    // and the type this locator was made for, which they don't carry either
                                    discovery.DeviceType = (ushort)_devType;
                                    // Assumes the decoded VTable has at least one device entry; if
                                    // not, the catch below logs the exception and the loop moves
                                    // on.
                                    SendDeviceArrival(discovery, localAddressIsOnAdapter);
                                }
                            }
                            else
                            {
                                SendDeviceArrival(IRcmd, localAddressIsOnAdapter);
                            }
                        }
                        else
                        {
                            Program.WriteToLogFile(ToString() + ".ProcessDiscoveryQueue Failed to Convert EPA Discovery:", EventLogEntryType.Warning);
                            // Dumps the raw packet with the payload type and version that were
                            // detected, to help diagnose the failed conversion.
                            Program.WriteToLogFile(
                                CalsaFen.C1LocatorCommon.PrintEpaPacket(true, queueData.Data,
                                payloadTypeAndEpaVersion.Item1, payloadTypeAndEpaVersion.Item2,
                                null, null), EventLogEntryType.Information);
                        }

                        // Cleared so that the next iteration does not report this same item again
                        // when another worker has emptied the queue.
                        queueData = null;
                    }
                }
                catch (Exception e)
                {
                    // Caught per item so that one bad packet does not stop the drain.
                    Program.WriteToLogFile(ToString() + ".ProcessDiscoveryQueue threw exception " + e.ToString(), EventLogEntryType.Error);
                }
            }
        }

        #region private class

        /// <summary>
        /// Passed to each BeginReceive so that Receive knows which socket to end and re-arm.
        /// </summary>
        private class UdpState
        {
            public IPEndPoint endPoint;
            public UdpClient client;

            public UdpState(IPEndPoint ep, UdpClient skt)
            {
                endPoint = ep;
                client = skt;
            }
        }

        /// <summary>
        /// One queued datagram together with its sender's address.
        /// </summary>
        private class QueueData
        {
            public IPAddress Address;
            public byte[] Data;

            public QueueData(IPAddress addr, byte[] d)
            {
                Address = addr;
                // The constructor copies the bytes, so the queued item does not share the array
                // that EndReceive returned.
                Data = new byte[d.Length];
                Array.Copy(d, 0, Data, 0, d.Length);
            }

        }
        #endregion
    }
}
