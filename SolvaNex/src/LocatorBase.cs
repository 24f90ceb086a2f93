/*
 * Runs network discovery by keeping one socket watcher per local IPv4 address and giving each
 * watcher the discovery query buffers and the directed (unicast) target addresses.
 * ConfigureFromDiscovery merges each discovery's strategy bits into _DiscoveryStrategy, records
 * its directed addresses or calls the device-family hook, then starts or stops locating.
 * StartLocating runs one watcher pass at once, and the 10-second timer repeats it; each pass adds
 * watchers for new addresses, drops invalid ones and starts the rest. Watchers are torn down only
 * once the Broadcast bit is clear and no directed addresses remain. Watcher callbacks go to
 * abstract handlers, which subclasses implement and can forward through the two events.
 */
namespace SolvaNex
{
    using Common;
    using Common.Collections;
    using Common.Helpers;
    using Common.Helper;
    using static Common.Utahsystem;
    using RmrProtocol_V10;
    using static RmrProtocol_V10.Constants;
    using Slf;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Net;
    using System.Net.NetworkInformation;
    using System.Net.Sockets;
    using System.Timers;
    using VelreNex;


    /// <summary>
    /// Subclasses supply the device-family behaviour through AddDeviceFamilyQuery and the two
    /// abstract SocketWatcher handlers; this base owns watcher lifetime, the poll timer and the
    /// strategy bookkeeping.
    /// </summary>
    internal abstract class LocatorBase:ILocatorBase, IDisposable
    {

        #region Delegates
        internal delegate void GotDataDelegate(IRCommand data, bool isUSB);
        /// <summary>
        /// Raised only through SendDeviceArrival, which skips the call when nothing is subscribed.
        /// </summary>
        internal event GotDataDelegate GotDataEvt = null;
        internal delegate void LocatingStoppedDelegate(IRCommand data, bool isUSB);
        internal event LocatingStoppedDelegate LocatingStopped = null;
        #endregion Delegates

        #region Fields (10) 
        /// <summary>
        /// Elapsed is raised on a thread-pool thread, so watcher passes can run at the same time as
        /// calls from other threads on the shared concurrent collections.
        /// </summary>
        protected System.Timers.Timer _Timer;

        private readonly int _ListenPort;
        private readonly int _LocalPort;

        /// <summary>
        /// Entries are added only by UpdateSocketWatchers, removed when a watcher reports Invalid,
        /// and all cleared by StopLocating.
        /// </summary>
        private readonly ConcurrentHybridDictionary<IPAddress, SocketWatcher> _SocketWatchers = new ConcurrentHybridDictionary<IPAddress, SocketWatcher>();
        /// <summary>
        /// Nothing in this class adds to this list; while it is empty, UpdateSocketWatchers creates
        /// no watchers, and RemoveDeviceFamilyQuery empties it.
        /// </summary>
        protected ConcurrentHybridList<byte[]> _DiscoveryQueryBuffers = new ConcurrentHybridList<byte[]>();
        protected ConcurrentHybridList<String> _DirectedDiscoveryAddresses;
        protected EUtahConsoleApp _devType;
        /// <summary>
        /// Converted to milliseconds for the timer: 10 * 1000 = 10000 ms between passes.
        /// </summary>
        protected const int _DiscoverPollTimeInSeconds = 10;
        protected const int _ConvergeMatrixPort = 3602;
        /// <summary>
        /// Bit set built across discoveries: enabling ORs a discovery's bits in, disabling masks
        /// them out, and the Broadcast bit together with the unicast dictionary decides whether
        /// locating may stop.
        /// </summary>
        protected EDiscoveryStrategy _DiscoveryStrategy;
        /// <summary>
        /// Maps each directed target IP string to the strategy of the discovery that first added
        /// it; later duplicates are skipped, so that first strategy is kept.
        /// </summary>
        protected ConcurrentHybridDictionary<string, EDiscoveryStrategy> _UnicastIPDict = new ConcurrentHybridDictionary<string, EDiscoveryStrategy>();
        #endregion Fields 

        #region Constructors (1) 
        /// <summary>
        /// The timer is created here but left disabled; only StartLocating enables it.
        /// </summary>
        internal LocatorBase(int listenPort, EUtahConsoleApp dtype)
        {
            this._ListenPort = listenPort;
            _devType = dtype;

            // Create the timer once and for all
            this._Timer = new System.Timers.Timer(_DiscoverPollTimeInSeconds*1000);
            // Subscribed once for the object's lifetime, so starting and stopping only toggles the
            // timer.
            this._Timer.Elapsed += new ElapsedEventHandler(Timer_Elapsed);
        }

        #endregion Constructors 

        #region Destructors (1) 


        /// <summary>
        /// Destructor
        /// </summary>
        ~LocatorBase()
        {
            // Finalization goes through the same Dispose path: log, StopLocating, timer disposal,
            // dictionary clear.
            this.Dispose();
        }

        #endregion Destructors 

        #region Methods (32) 
        #region Public Methods (7)

        /// <summary>
        /// Frees resources.
        /// </summary>
        public virtual void Dispose()
        {
            Program.WriteToLogFile(this.ToString() + "(LocatorBase).Dispose called", EventLogEntryType.Information);
            // Watchers are released here only if StopLocating's condition holds; the timer is
            // disposed regardless on the next line.
            this.StopLocating();
            this._Timer.Dispose();
            _UnicastIPDict.Clear();
        }

        /// <summary>
        /// Forwards to the virtual Dispose so that overrides also run when the object is disposed
        /// through IDisposable.
        /// </summary>
        void IDisposable.Dispose()
        {
            this.Dispose();
        }

        /// <summary>
        /// Example: with Broadcast already set, enabling a Unicast discovery gives
        /// Broadcast|Unicast and goes through AddDirectedQuery; disabling it later removes only the
        /// Unicast bit, so Broadcast remains and StopLocating leaves the watchers running.
        /// </summary>
        public virtual void ConfigureFromDiscovery(CDiscovery discovery)
        {
            if (Convert.ToBoolean(discovery.Enable))
            {
                // Casting through byte keeps only the low eight bits of the incoming strategy
                // value.
                _DiscoveryStrategy |= (EDiscoveryStrategy)(byte)discovery.DiscoveryStrategies;
                // Only this discovery's own bits decide whether it is treated as directed.
                if (((EDiscoveryStrategy.Unicast & (EDiscoveryStrategy)(byte)discovery.DiscoveryStrategies) == EDiscoveryStrategy.Unicast))
                {
                    AddDirectedQuery(discovery);
                }
                else
                {
                    AddDeviceFamilyQuery(discovery);
                }

                // Runs a watcher pass immediately, then lets the timer repeat it.
                this.StartLocating();
            }
            else
            {
                // Disabling clears this discovery's strategy bits from the running set.
                _DiscoveryStrategy &= ~(EDiscoveryStrategy)(byte)discovery.DiscoveryStrategies;
                // As in the enable path, this test looks only at the incoming discovery's bits,
                // not at the combined strategy.
                if (((EDiscoveryStrategy.Unicast & (EDiscoveryStrategy)(byte)discovery.DiscoveryStrategies) == EDiscoveryStrategy.Unicast))
                {
                    RemoveDirectedQuery(discovery);
                }
                else
                {
                    RemoveDeviceFamilyQuery();
                }

                // Stops nothing unless the Broadcast bit is now clear and the unicast dictionary
                // is empty.
                this.StopLocating();
            }
        }

        public virtual void AddDeviceFamilyQuery(CDiscovery discovery)
        {}

        /// <summary>
        /// Remove a device family discovery broadcast query from the cached list. 
        /// Returns true if the list was cleared.
        /// </summary>
        public virtual bool RemoveDeviceFamilyQuery()
        {
            // Buffers are cleared only when the Broadcast bit is clear and no directed addresses
            // are registered; for example, while Broadcast is still set the call returns false and
            // keeps every buffer.
            int udpCount = _UnicastIPDict.Count;
            Program.WriteToLogFile(String.Format("{0}(LocatorBase).RemoveDeviceFamilyQuery query buffer count is now {1}", this.ToString(), _DiscoveryQueryBuffers.Count), EventLogEntryType.Information);
            Program.WriteToLogFile(String.Format("{0}(LocatorBase).RemoveDeviceFamilyQuery DiscoverySTrategy ==  {1}", this.ToString(), _DiscoveryStrategy), EventLogEntryType.Information);
            if (((_DiscoveryStrategy & EDiscoveryStrategy.Broadcast) != EDiscoveryStrategy.Broadcast) && udpCount == 0)
            {
                _DiscoveryQueryBuffers.Clear();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Registers each new device IP from the discovery's VTable and then pushes the complete
        /// directed address set to every existing watcher; watchers created later get the set in
        /// UpdateSocketWatchers.
        /// </summary>
        public virtual void AddDirectedQuery(CDiscovery discovery)
        {
            Program.WriteToLogFile(String.Format("{0}(LocatorBase).AddDirectedQuery called with level {1} query buffer count is {2}", this.ToString(), discovery.DiscoveryLevel, _DiscoveryQueryBuffers.Count), EventLogEntryType.Information);
            if (discovery != null && discovery.VTable != null && discovery.VTable.Count > 0)
            {
                foreach (CVTableDevice device in discovery.VTable.VTableDevice)
                {
                    // An IP already present, from this discovery or an earlier one, triggers
                    // neither the hook nor a new entry.
                    if (!_UnicastIPDict.ContainsKey(device.IPAddress))
                    {
                        // The device-family hook runs once per newly added address.
                        AddDeviceFamilyQuery(discovery);
                        // The strategy is narrowed to a byte before being stored as the enum, as
                        // in ConfigureFromDiscovery.
                        _UnicastIPDict.Add(device.IPAddress, (EDiscoveryStrategy)(int)(byte)discovery.DiscoveryStrategies);
                    }
                }

                foreach (IPAddress address in _SocketWatchers.Keys)
                {
                    // Each watcher is flagged as updating only for the duration of its
                    // directed-list change.
                    _SocketWatchers[address].SetIsUpdating(true);
                    // The whole current address list is sent with true, not only the addresses
                    // added by this call.
                    _SocketWatchers[address].UpdateDirectedQueries(_UnicastIPDict.Keys.ToList(), true);
                    _SocketWatchers[address].SetIsUpdating(false);
                }
            }
        }

        /// <summary>
        /// Removes the discovery's device IPs from the dictionary and tells each watcher to drop
        /// only the addresses that were actually present.
        /// </summary>
        public void RemoveDirectedQuery(CDiscovery discovery)
        {
            if (discovery != null && discovery.VTable != null && discovery.VTable.Count > 0)
            {
                List<string> removeList = new List<string>();
                
                foreach (CVTableDevice device in discovery.VTable.VTableDevice)
                {
                    if (_UnicastIPDict.ContainsKey(device.IPAddress))
                    {
                        _UnicastIPDict.Remove(device.IPAddress);
                        removeList.Add(device.IPAddress);
                    }
                    // Runs once per listed device, so the query buffers are cleared as soon as the
                    // dictionary empties while the Broadcast bit is clear.
                    RemoveDeviceFamilyQuery();
                }

                foreach (IPAddress address in _SocketWatchers.Keys)
                {
                    _SocketWatchers[address].SetIsUpdating(true);
                    // false marks these addresses for removal, the opposite of the true used when
                    // adding.
                    _SocketWatchers[address].UpdateDirectedQueries(removeList, false);
                    _SocketWatchers[address].SetIsUpdating(false);
                }
            }
        }

        /// <summary>
        /// The connection has been closed. Stop broadcasting. Remove all Jumptstart discovery buffers.
        /// </summary>
        public void ConnectionClosed()
        {
            // Clearing every strategy bit and directed address first is what lets the two calls
            // below pass their checks, empty the query buffers and tear down all watchers.
            _DiscoveryStrategy = default(EDiscoveryStrategy);
            _UnicastIPDict.Clear();
            RemoveDeviceFamilyQuery();
            this.StopLocating();
        }

        public virtual void StopLocating()
        {
            Program.WriteToLogFile(String.Format("{0}(LocatorBase).StopLocating called Broadcast Queries= {1}", this.ToString(), _DiscoveryQueryBuffers.Count), EventLogEntryType.Information);
            // If we have sent out all the discovery buffers, stop watchers from sending
            if (((_DiscoveryStrategy & EDiscoveryStrategy.Broadcast) != EDiscoveryStrategy.Broadcast) && _UnicastIPDict.Count() == 0)
            {
                this._Timer.Stop();
                this._Timer.Enabled = false;
                Program.WriteToLogFile(this.ToString() + "(LocatorBase).StopLocating -- STOPPING Timer", EventLogEntryType.Information);

                // The keys are copied into a list so the teardown loop works on a fixed snapshot.
                var addressCollection = _SocketWatchers.Keys;
                List<IPAddress> addressList = new List<IPAddress>();
                foreach (IPAddress address in addressCollection)
                {
                    addressList.Add(address);
                }

                foreach (IPAddress address in addressList)
                {
                    // A watcher that throws is logged and skipped, so the rest are still stopped;
                    // the Clear below drops every entry either way.
                    try
                    {
                        _SocketWatchers[address].StopLocating(false);
                        // A freshly built delegate unsubscribes the earlier handler because
                        // delegates compare equal by target and method.
                        _SocketWatchers[address].GotData -= new SocketWatcher.GotDataDelegate(SocketWatcher_GotData);
                        _SocketWatchers[address].LocatingStopped -= new SocketWatcher.LocatingStoppedDelegate(SocketWatcher_LocatingStopped);
                        _SocketWatchers[address].Dispose();
                    }
                    catch (Exception e)
                    {
                        Program.WriteToLogFile(this.ToString() + "(LocatorBase).StopLocating threw exception " + e.ToString(), EventLogEntryType.Information);
                    }
                }
                _SocketWatchers.Clear();
            }
        }
        #endregion Public Methods 

        #region Protected Methods (4)
        /// <summary>
        /// Subclasses call this from their GotData handler; it does nothing when GotDataEvt has no
        /// subscribers.
        /// </summary>
        protected void SendDeviceArrival(IRCommand data, bool isUSB)
        {
            if (GotDataEvt != null)
            {
                GotDataEvt(data, isUSB);
            }
         }

        protected void SendLocatingStopped(IRCommand data, bool isUSB)
        {
            if (LocatingStopped != null)
            {
                LocatingStopped(data, isUSB);
            }
        }

        /// <summary>
        /// Each new watcher subscribes to this in UpdateSocketWatchers and StopLocating
        /// unsubscribes it; implementations receive the raw bytes, their length and the watcher's
        /// USB flag.
        /// </summary>
        protected abstract void SocketWatcher_GotData(IPAddress address, byte[] data, int length, bool isUSB);

        protected abstract void SocketWatcher_LocatingStopped(bool isUSB);
        #endregion Protected Methods 

        #region Private Methods (14)

        /// <summary>
        /// The first pass runs synchronously on the caller's thread; every later pass runs on the
        /// timer thread every 10 seconds.
        /// </summary>
        public void StartLocating()
        {
            this.StartLocatingOnNextWatcher();

            this._Timer.Enabled = true;
            this._Timer.Start();
            Program.WriteToLogFile(this.ToString() + "(LocatorBase).StartLocating -- Starting Timer", EventLogEntryType.Information);
        }

        void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            this.StartLocatingOnNextWatcher();
        }

        /// <summary>
        /// Order matters: new watchers are created before invalid ones are pruned, and only the
        /// survivors are started, each of them on every pass.
        /// </summary>
        private void StartLocatingOnNextWatcher()
        {
            this.UpdateSocketWatchers();
            // Remove invalid watchers
            var removals = _SocketWatchers.Where(k => k.Value.Invalid).Select(k => k.Key).ToArray();
            foreach (IPAddress key in removals)
            {
                _SocketWatchers.Remove(key);
                Program.WriteToLogFile(String.Format("{0}(LocatorBase).StartLocatingOnNextWatcher Removed socket watcher {1}. socket watcher count is {2}", this.ToString(), key.ToString(), _SocketWatchers.Count), EventLogEntryType.Information);
            }

            foreach (KeyValuePair<IPAddress, SocketWatcher> keyValuePair in _SocketWatchers)
            {
                keyValuePair.Value.StartLocating();
            }
        }

        /// <summary>
        /// Example: with two active IPv4 addresses, one on an adapter whose description contains
        /// "LorneDex", the first pass with buffers present creates two watchers, the second with
        /// IsUSB true; later passes skip both addresses.
        /// </summary>
        private void UpdateSocketWatchers()
        {
            // Keyed by IPv4 address; the bool marks adapters whose description contains "LorneDex"
            // and becomes the watcher's IsUSB flag.
            Dictionary<IPAddress, Tuple<int, bool>> networkCards = GetNetworkCards(_ListenPort);

            // If we have no query buffers don't do anything. Don't serve any discoveries. 
            if(_DiscoveryQueryBuffers.Count < 1)
                return;

            foreach (KeyValuePair<IPAddress, Tuple<int, bool>> pair in networkCards)
            {
                if (!_SocketWatchers.ContainsKey(pair.Key))
                {
                    // Listen port and strategy are copied at creation; this class does not
                    // reassign them on existing watchers.
                    SocketWatcher watcher = new SocketWatcher
                    {
                        ListenPort = this._ListenPort,
                        LocalPort = _LocalPort,
                        NetworkCardAddress = pair.Key,
                        IsUSB = pair.Value.Item2,
                        DiscoveryStrategy = (RmrProtocol_V7.Constants.EDiscoveryStrategy)_DiscoveryStrategy,
                    };

                    watcher.GotData += new SocketWatcher.GotDataDelegate(this.SocketWatcher_GotData);
                    watcher.LocatingStopped += new SocketWatcher.LocatingStoppedDelegate(this.SocketWatcher_LocatingStopped);
                    if (!_SocketWatchers.ContainsKey(pair.Key))
                    {
                        _SocketWatchers.Add(pair.Key, watcher);
                        Program.WriteToLogFile(String.Format("{0}(LocatorBase).UpdateSocketWatchers Added socket watcher {1}. Watcher count is {2}.", this.ToString(), pair.Key.ToString(), _SocketWatchers.Count), EventLogEntryType.Information);
                    }
                    
                    if (_DiscoveryQueryBuffers != null)
                    {
                        int count = 1;
                        // Every buffer is handed over in list order; the log count starts at 1.
                        foreach (byte[] buffer in _DiscoveryQueryBuffers.Enumerables)
                        {
                            Program.WriteToLogFile(String.Format("{0}(LocatorBase).UpdateSocketWatchers Giving {1} discovery query {2}", this.ToString(), pair.Key.ToString(),count++), EventLogEntryType.Information);
                            _SocketWatchers[pair.Key].AddDiscoveryQuery(buffer);
                        }
                    }
                    if (_UnicastIPDict != null)
                    {
                        // New watchers get the full directed address set straight away, so they
                        // match those already updated by AddDirectedQuery.
                        _SocketWatchers[pair.Key].UpdateDirectedQueries(_UnicastIPDict.Keys, true);
                    }
                }
            }
        }

        /// <summary>
        /// Collects the IPv4 unicast addresses of every active interface; an address found on a
        /// second interface keeps the first interface's entry, and every tuple holds the same
        /// listenPort.
        /// </summary>
        public static Dictionary<IPAddress, Tuple<int, bool>> GetNetworkCards(int listenPort)
        {
            Dictionary<IPAddress, Tuple<int, bool>> dictionary = new Dictionary<IPAddress, Tuple<int, bool>>();
            foreach (NetworkInterface nic in GetNetworkInterfaces())
            {
                foreach (IPAddress address in from l in nic.GetIPProperties().UnicastAddresses
                                              where l.Address != null && l.Address.AddressFamily == AddressFamily.InterNetwork
                                              select l.Address)
                {
                    if (!dictionary.ContainsKey(address))
                    {
                        dictionary.Add(address, new Tuple<int, bool>(listenPort, nic.Description.Contains("LorneDex")));
                    }
                }
            }
            return dictionary;
        }

        /// <summary>
        /// Same IPv4 selection as the overload above, returned as a de-duplicated list without port
        /// or USB flag.
        /// </summary>
        public static IEnumerable<IPAddress> GetNetworkCards()
        {
            List<IPAddress> cards = new List<IPAddress>();
            foreach (NetworkInterface nic in GetNetworkInterfaces())
            {
                foreach (IPAddress address in from l in nic.GetIPProperties().UnicastAddresses
                                              where l.Address != null && l.Address.AddressFamily == AddressFamily.InterNetwork
                                              select l.Address)
                {
                    if (!cards.Contains(address))
                    {
                        cards.Add(address);
                    }
                }
            }
            return cards;
        }

        /// <summary>
        /// Unlike the two GetNetworkCards overloads, entries without an IPv4 mask are left out.
        /// </summary>
        public static IEnumerable<UnicastIPAddressInformation> GetUnicastIPInfo()
        {
            List<UnicastIPAddressInformation> cards = new List<UnicastIPAddressInformation>();
            foreach (NetworkInterface nic in GetNetworkInterfaces())
            {
                foreach (UnicastIPAddressInformation address in nic.GetIPProperties().UnicastAddresses.Where( l => l.Address != null && l.Address.AddressFamily == AddressFamily.InterNetwork && l.IPv4Mask != null))
                {
                    if (!cards.Contains(address))
                    {
                        cards.Add(address);
                    }
                }
            }
            return cards;
        }

        /// <summary>
        /// All three address helpers take their interface list from here.
        /// </summary>
        public static IEnumerable<NetworkInterface> GetNetworkInterfaces()
        {
            return NetworkInterfaceWatcher.ActiveNetworkInterfaces;
        }
        #endregion Private Methods 
        #endregion Methods 

    }
}
