/*
 * Finds devices on the network by keeping one SocketWatcher per active IPv4 adapter address and
 * driving all of them from a repeating timer. ConfigureFromDiscovery merges each request's
 * strategy bits into _DiscoveryStrategy, records directed target addresses in _UnicastIPDict, and
 * then starts or stops locating. Each StartLocating call and each timer tick creates watchers for
 * adapters not yet seen, hands them the stored query buffers and unicast addresses, drops watchers
 * flagged Invalid, and starts the rest. Watcher events reach abstract handlers that subclasses
 * implement, and those handlers can pass results on through SendDeviceArrival and
 * SendLocatingStopped. Watchers and the timer are torn down only once the Broadcast bit is clear
 * and no unicast addresses remain.
 */
using static Common.Utahsystem;
using static RmrProtocol_V7.Constants;
using SolvaNex;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Timers;

namespace VelreNex {
    internal abstract class LocatorBase : ILocatorBase, IDisposable {
        internal delegate void GotDataDelegate(RmrProtocol_V10.C1Packet.SPacket data, bool isUSB);
        internal event GotDataDelegate GotDataEvt;

        internal delegate void LocatingStoppedDelegate(RmrProtocol_V10.C1Packet.SPacket data, bool isUSB);
        internal event LocatingStoppedDelegate LocatingStopped;

        /// <summary>
        /// Elapsed is raised on a thread-pool thread, so the timer's passes over the watcher
        /// dictionaries run off the thread that called StartLocating.
        /// </summary>
        protected System.Timers.Timer _Timer;
        private readonly int _ListenPort;
        private readonly int _LocalPort;
        
        /// <summary>
        /// Keyed by adapter IPv4 address, with at most one watcher per address. Entries are added
        /// in UpdateSocketWatchers and leave only when flagged Invalid or when StopLocating clears
        /// them all.
        /// </summary>
        private Dictionary<IPAddress, SocketWatcher> _SocketWatchers = new Dictionary<IPAddress, SocketWatcher>();
        /// <summary>
        /// Raw discovery query packets. Every newly created watcher receives each one, in list
        /// order. While the list is empty, no watcher is created.
        /// </summary>
        protected List<byte[]> _DiscoveryQueryBuffers = new List<byte[]>();
        /// <summary>
        /// Directed target addresses, mapped to the strategy bits of the request that first added
        /// them. A later request for the same address does not overwrite the entry.
        /// </summary>
        protected Dictionary<string, EDiscoveryStrategy> _UnicastIPDict = new Dictionary<string, EDiscoveryStrategy>();
        protected List<string> _DirectedDiscoveryAddresses;
        protected Common.Utahsystem.UtahConsoleApp _devType;
        protected const int _DiscoverPollTimeInSeconds = 10;
        protected const int _ConvergeMatrixPort = 3602;
        /// <summary>
        /// Union of the bits of all enabled requests. While the Broadcast bit is set, StopLocating
        /// leaves the timer and watchers running.
        /// </summary>
        protected EDiscoveryStrategy _DiscoveryStrategy;

        internal LocatorBase(int listenPort, Common.Utahsystem.UtahConsoleApp dtype) {
            _ListenPort = listenPort;
            _devType = dtype;
            // 10 * 1000 gives 10000 ms, so one locating pass every ten seconds.
            _Timer = new System.Timers.Timer(_DiscoverPollTimeInSeconds * 1000); // timer is in milliseconds
            _Timer.Elapsed += Timer_Elapsed;
        }

        // destructor. Overrides object's Finalize(). Called automatically.
        ~LocatorBase() {
            Dispose();
        }

        /// <summary>
        /// Logs, then runs StopLocating under its own conditions, then disposes the timer and
        /// clears the unicast targets.
        /// </summary>
        public virtual void Dispose() {
            Program.WriteToLogFile(ToString() + "(LocatorBase).Dispose called", System.Diagnostics.EventLogEntryType.Information);
            StopLocating();
            _Timer.Dispose();
            _UnicastIPDict.Clear();
        }

        /// <summary>
        /// Forwards to the virtual Dispose, so a subclass override also runs when the object is
        /// disposed through an IDisposable reference.
        /// </summary>
        void IDisposable.Dispose() {
            Dispose();
        }

        public virtual void ConfigureFromDiscovery(RmrProtocol_V10.CDiscovery discovery) {
            bool Enabled = Convert.ToBoolean(discovery.Enable);

            // Example: if the running set holds Broadcast and a request enables Unicast, both bits
            // are set afterward. Disabling Unicast later leaves Broadcast set, so StopLocating
            // keeps the timer going.
            if (Enabled) {
                // Set the flag and start the query if not already running
                _DiscoveryStrategy |= (EDiscoveryStrategy)(byte)discovery.DiscoveryStrategies;
                // Only this request's own bits decide whether it is treated as directed.
                if (((byte)EDiscoveryStrategy.Unicast & (byte)discovery.DiscoveryStrategies) == (byte)EDiscoveryStrategy.Unicast) {
                    AddDirectedQuery(discovery);
                }
                else {
                    AddDeviceFamilyQuery(discovery);
                }

                // Runs a locating pass at once and arms the timer, even when the request added
                // nothing new.
                StartLocating();
            }
            else {
                // Disabling clears this request's strategy bits from the running set.
                _DiscoveryStrategy &= ~(EDiscoveryStrategy)(byte)discovery.DiscoveryStrategies;
                // As in the enable path, this tests the bits of the incoming request, not the
                // combined strategy.
                if (((byte)RmrProtocol_V7.Constants.EDiscoveryStrategy.Unicast & (byte)discovery.DiscoveryStrategies) == (byte)RmrProtocol_V7.Constants.EDiscoveryStrategy.Unicast) {
                    RemoveDirectedQuery(discovery);
                }
                else {
                    RemoveDeviceFamilyQuery();
                }
                // Does any teardown only when the Broadcast bit is now clear and _UnicastIPDict is
                // empty.
                StopLocating();
            }
        }

        /// <summary>
        /// Empty in this class. Unless a subclass fills _DiscoveryQueryBuffers,
        /// UpdateSocketWatchers returns early and no watcher is ever created.
        /// </summary>
        public virtual void AddDeviceFamilyQuery(RmrProtocol_V10.CDiscovery discovery) {

        }

        public virtual bool RemoveDeviceFamilyQuery() {

            // The buffers are cleared only when no unicast targets remain and the Broadcast bit is
            // clear. The method returns true in that case and false otherwise, and the callers in
            // this class ignore the result.
            int dcnt = _UnicastIPDict.Count();
            Program.WriteToLogFile(String.Format("{0}(LocatorBase).RemoveDeviceFamilyQuery query buffer count is now {1}", ToString(), _DiscoveryQueryBuffers.Count), System.Diagnostics.EventLogEntryType.Information);
            Program.WriteToLogFile(String.Format("{0}(LocatorBase).RemoveDeviceFamilyQuery DiscoverySTrategy ==  {1}", ToString(), _DiscoveryStrategy), System.Diagnostics.EventLogEntryType.Information);
            if (((_DiscoveryStrategy & RmrProtocol_V7.Constants.EDiscoveryStrategy.Broadcast) != RmrProtocol_V7.Constants.EDiscoveryStrategy.Broadcast) && dcnt == 0) {
                _DiscoveryQueryBuffers.Clear();
                return true;
            }

            return false;
        }

        public virtual void AddDirectedQuery(RmrProtocol_V10.CDiscovery discovery) {
            Program.WriteToLogFile(String.Format("{0}(LocatorBase).AddDirectedQuery called with level {1} query buffer count is {2}", ToString(), discovery.DiscoveryLevel, _DiscoveryQueryBuffers.Count), System.Diagnostics.EventLogEntryType.Information);

            // Nothing changes unless the request carries a VTable whose Count is greater than
            // zero.
            if (discovery != null && discovery.VTable != null && discovery.VTable.Count > 0) {
                foreach (RmrProtocol_V10.CVTableDevice vtd in discovery.VTable.VTableDevice) {
                    // AddDeviceFamilyQuery is called once for each address not yet present.
                    // Addresses already present skip both that call and the insert.
                    if (!_UnicastIPDict.ContainsKey(vtd.IPAddress)) {
                        AddDeviceFamilyQuery(discovery);
                        // The request's strategy byte is widened to int and cast back to the enum.
                        // All addresses from one request share the same value.
                        _UnicastIPDict.Add(vtd.IPAddress, (EDiscoveryStrategy)(int)(byte)discovery.DiscoveryStrategies);
                    }
                }

                // now update the socket watchers with the new list of IP addresses

                foreach (var swi in _SocketWatchers.Keys) {
                    // SetIsUpdating brackets each update. Existing watchers receive the full
                    // current address list with true, not only the new addresses. Watchers created
                    // later get the list in UpdateSocketWatchers.
                    _SocketWatchers[swi].SetIsUpdating(true);
                    _SocketWatchers[swi].UpdateDirectedQueries(_UnicastIPDict.Keys.ToList(), true);
                    _SocketWatchers[swi].SetIsUpdating(false);
                }
            }
        }

        public void RemoveDirectedQuery(RmrProtocol_V10.CDiscovery discovery) {
            if (discovery != null && discovery.VTable != null && discovery.VTable.Count > 0) {
                // Collects only the addresses that were actually present and removed, so watchers
                // are told to drop just those.
                List<string> rvtd = new List<string>();
                foreach (RmrProtocol_V10.CVTableDevice vtd in discovery.VTable.VTableDevice) {
                    if (_UnicastIPDict.ContainsKey(vtd.IPAddress)) {
                        _UnicastIPDict.Remove(vtd.IPAddress);
                        rvtd.Add(vtd.IPAddress);
                    }
                    // Runs on every loop iteration, so the query buffers are cleared as soon as
                    // the Broadcast bit is clear and the last unicast address is gone.
                    RemoveDeviceFamilyQuery();
                }

                // now update the socket watchers with the new list of IP addresses

                foreach (var swi in _SocketWatchers.Keys) {
                    _SocketWatchers[swi].SetIsUpdating(true);
                    _SocketWatchers[swi].UpdateDirectedQueries(rvtd, false);
                    _SocketWatchers[swi].SetIsUpdating(false);
                }
            }
        }

        public void ConnectionClosed() {
            // Resets the strategy to its zero value and empties the targets, so the checks in
            // RemoveDeviceFamilyQuery and StopLocating can pass.
            _DiscoveryStrategy = default(EDiscoveryStrategy);
            _UnicastIPDict.Clear();
            RemoveDeviceFamilyQuery();
            StopLocating();
        }

        public virtual void StopLocating() {

            Program.WriteToLogFile(String.Format("{0}(LocatorBase).StopLocating called Broadcast Queries= {1}", ToString(), _DiscoveryQueryBuffers.Count()), System.Diagnostics.EventLogEntryType.Information);

            if (((_DiscoveryStrategy & EDiscoveryStrategy.Broadcast) != EDiscoveryStrategy.Broadcast) &&_UnicastIPDict.Count() == 0) {
                _Timer.Stop();
                _Timer.Enabled = false;
                Program.WriteToLogFile(this.ToString() + "(LocatorBase).StopLocating -- STOPPING Timer", System.Diagnostics.EventLogEntryType.Information);
                // The keys are copied into a separate list before the loop. The dictionary itself
                // is cleared only after every watcher has been handled.
                var swkeylist = _SocketWatchers.Keys;
                var swkeytempids = new List <IPAddress>();
                foreach (var skk in swkeylist) {
                    swkeytempids.Add(skk);
                }
                foreach (var swk in swkeytempids) {
                    // Each watcher has its own try block, so one that throws is logged and the
                    // remaining watchers are still stopped and the dictionary is cleared.
                    try {
                        _SocketWatchers[swk].StopLocating(false);
                        // Handlers are detached before Dispose, so the detached watcher no longer
                        // calls into this locator.
                        _SocketWatchers[swk].GotData -= SocketWatcher_GotData;
                        _SocketWatchers[swk].LocatingStopped -= SocketWatcher_LocatingStopped;
                        _SocketWatchers[swk].Dispose();
                    }
                    catch (Exception ex) {
                        Program.WriteToLogFile(this.ToString() + "(LocatorBase).StopLocating threw exception " + ex.ToString(), System.Diagnostics.EventLogEntryType.Information);
                    }
                }
                _SocketWatchers.Clear();
            }
        }

        protected void SendDeviceArrival(RmrProtocol_V10.C1Packet.SPacket data, bool isUSB) {
            
            // An event with no subscribers is null, so the null check avoids invoking it in that
            // case.
            if (GotDataEvt != null) {
                GotDataEvt(data, isUSB);
            }
        }

        protected void SendLocatingStopped(RmrProtocol_V10.C1Packet.SPacket data, bool isUSB) {

            if (LocatingStopped != null) {
                LocatingStopped(data, isUSB);
            }
        }

        public void StartLocating() {
            // The first pass runs immediately instead of waiting ten seconds for the first
            // Elapsed.
            StartLocatingOnNextWatcher();
            _Timer.Enabled = true;
            _Timer.Start();
            Program.WriteToLogFile(this.ToString() + "(LocatorBase).StartLocating -- Starting Timer", System.Diagnostics.EventLogEntryType.Information);
        }

        private void Timer_Elapsed(object sender, ElapsedEventArgs e) {
            StartLocatingOnNextWatcher();
        }

        private void StartLocatingOnNextWatcher() {
            UpdateSocketWatchers();

            // ToArray materializes the keys first, so removing entries in the next loop does not
            // disturb an enumeration of the same dictionary.
            var removeList = _SocketWatchers.Where(k => k.Value.Invalid == true).Select(k => k.Key).ToArray();

            foreach (var address in removeList) {
                _SocketWatchers.Remove(address);
                Program.WriteToLogFile(string.Format("{0}(LocatorBase).StartLocatingOnNextWatcher Removed socket watcher {1}. socket watcher count is {2}", ToString(), address.ToString(), _SocketWatchers.Count), System.Diagnostics.EventLogEntryType.Information);
            }

            // Each watcher that remains, including any just created, is started on every pass.
            foreach (var s in _SocketWatchers) {
                s.Value.StartLocating();
            }
        }

        private void UpdateSocketWatchers() {
            var networkInfo = GetNetworkCards(_ListenPort);

            // With no query buffers, the method returns without creating watchers. Existing
            // watchers are left untouched.
            if (_DiscoveryQueryBuffers.Count() < 1) {
                return;
            }

            // 1. Add new adapters
            foreach (var ni in networkInfo) {
                // Only addresses without a watcher are handled. A watcher whose adapter has
                // disappeared stays until it reports Invalid.
                if (!(_SocketWatchers.ContainsKey(ni.Key))) {
                    // The watcher takes a snapshot of _DiscoveryStrategy at creation. Later
                    // changes to the strategy are not pushed to it through this property.
                    var socketWatcher = new SocketWatcher {
                        ListenPort = _ListenPort,
                        LocalPort = _LocalPort,
                        NetworkCardAddress = ni.Key,
                        IsUSB = ni.Value.Item2,
                        DiscoveryStrategy = _DiscoveryStrategy
                    };

                    socketWatcher.GotData += SocketWatcher_GotData;
                    socketWatcher.LocatingStopped += SocketWatcher_LocatingStopped;
                    if (!_SocketWatchers.ContainsKey(ni.Key)) {
                        _SocketWatchers.Add(ni.Key, socketWatcher);
                        Program.WriteToLogFile(string.Format("{0}(LocatorBase).UpdateSocketWatchers Added socket watcher {1}. Watcher count is {2}.", ToString(), ni.Key.ToString(),  _SocketWatchers.Count), System.Diagnostics.EventLogEntryType.Information);
                    }

                    if (_DiscoveryQueryBuffers != null) {
                        int cnt = 1;
                        foreach (var qb in _DiscoveryQueryBuffers) {
                            Program.WriteToLogFile(String.Format("{0}(LocatorBase).UpdateSocketWatchers Giving {1} discovery query {2}", ToString(), ni.Key.ToString(), cnt++), System.Diagnostics.EventLogEntryType.Information);
                            // The watcher's own discovery queries are added in the order they
                            // appear in _DiscoveryQueryBuffers. The log counter starts at 1.
                            _SocketWatchers[ni.Key].AddDiscoveryQuery(qb);
                        }
                    }
                    if (_UnicastIPDict != null) {
                        // Here the watcher receives the live Keys collection, while
                        // AddDirectedQuery passes a copied list.
                        _SocketWatchers[ni.Key].UpdateDirectedQueries(_UnicastIPDict.Keys, true);
                    }
                }
            }
        }

        /// <summary>
        /// Returns one entry per distinct IPv4 address. Item1 is the given listenPort for every
        /// entry, and Item2 flags the adapter description match. If two adapters report the same
        /// address, the first one wins. Example: an adapter with two IPv4 addresses yields two
        /// entries with identical tuples.
        /// </summary>
        public static Dictionary<IPAddress, Tuple<int, bool>> GetNetworkCards(int listenPort) {
            Dictionary<IPAddress, Tuple<int, bool>> output = new Dictionary<IPAddress, Tuple<int, bool>>();

            foreach (NetworkInterface adapter in GetNetworkInterfaces()) {

                var arry = adapter.GetIPProperties().UnicastAddresses.Where(l => l.Address != null
                         && l.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                         .Select(l => l.Address);
                foreach (var a in arry) {
                    if (!(output.ContainsKey(a))) {
                        // The bool is true when the adapter description contains "LorneDex"; it
                        // becomes the watcher's IsUSB.
                        output.Add(a, new Tuple<int, bool>(listenPort, adapter.Description.Contains("LorneDex")));
                    }
                }
            }
            return output;
        }

        /// <summary>
        /// Uses the same adapter and IPv4 filtering as the overload above, but returns only the
        /// distinct addresses, in discovery order.
        /// </summary>
        public static IEnumerable<IPAddress> GetNetworkCards() {

            List<IPAddress> output = new List<IPAddress>();

            foreach (NetworkInterface adapter in GetNetworkInterfaces()) {
                var arry = adapter.GetIPProperties().UnicastAddresses.Where(l => l.Address != null
                         && l.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                         .Select(l => l.Address);
                foreach (var a in arry) {
                    if (!(output.Contains(a))) {
                        output.Add(a);
                    }
                }
            }
            return output;
        }

        /// <summary>
        /// Also requires a non-null IPv4Mask, so each result carries a usable subnet mask alongside
        /// its address.
        /// </summary>
        public static IEnumerable<UnicastIPAddressInformation> GetUnicastIPInfo() {
            List<UnicastIPAddressInformation> output = new List<UnicastIPAddressInformation>();
            foreach (NetworkInterface adapter in GetNetworkInterfaces()) {
                var arry = adapter.GetIPProperties().UnicastAddresses
                         .Where(l => l.Address != null
                         && l.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork
                         && l.IPv4Mask != null
                         ); // remove ipv6 since IPv4Mask is not valid for ipv6
                foreach (var a in arry) {
                    if (!(output.Contains(a))) {
                        output.Add(a);
                    }
                }
            }
            return output;
        }

        /// <summary>
        /// Keeps only adapters that are Up and are not loopback. The status filter is deferred, so
        /// it runs when the result is enumerated.
        /// </summary>
        public static IEnumerable<NetworkInterface> GetNetworkInterfaces() {
            return System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces()
                .Cast<NetworkInterface>()
                .Where(ni => ni.OperationalStatus == OperationalStatus.Up
                 && (ni.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                );
        }

        /// <summary>
        /// Subscribed to each watcher's GotData in UpdateSocketWatchers and unsubscribed in
        /// StopLocating. The watcher supplies its adapter address, the received buffer, a length
        /// and the USB flag.
        /// </summary>
        protected abstract void SocketWatcher_GotData(IPAddress address, byte[] data, int length, bool isUSB);
        protected abstract void SocketWatcher_LocatingStopped(bool isUSB);
    }
}
