/*
 * Finds devices by mDNS and turns their appearance and disappearance into arrival and removal
 * events carrying CDiscovery packet data. StartLocating runs one blocking resolve, then leaves a
 * background listener for later announcements. Both paths feed each host to ProcessServiceMessage,
 * which keeps a cache keyed by IP address so that each address raises one arrival until it is
 * removed. StopLocating raises removals for every cached address, then cancels the listener so
 * that a later start can create a new one.
 */
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zeroconf;

namespace CalsaFen
{
    public class mDNSDiscoveryScanner : IIPDeviceLocator
    {
        private static readonly string Service = "_lornedexdisc";
        private static readonly string Protocol = "_udp";
        private static readonly string Domain = "local";
        readonly object _runLock = new object();
        readonly object _listLock = new object();
        private bool _running = false;
        private String _discoveryDomain = string.Empty;
        private Dictionary<System.Net.IPAddress, IZeroconfHost> _discoveryList = new Dictionary<System.Net.IPAddress, IZeroconfHost>();
        private CancellationTokenSource _tokenSource;
        private Task _annouceTask;

        public event DeviceIPArrival DeviceArrival;
        public event DeviceIPRemoval DeviceRemoval;

        public mDNSDiscoveryScanner()
        {
            _discoveryDomain = String.Format(Service + "." + Protocol
                                                + "." + Domain + "."
                                                );
        }

        /// <summary>
        /// Concatenates to "_lornedexdisc._udp.local.", the same string the constructor stores.
        /// String.Format with no arguments returns it unchanged.
        /// </summary>
        public static string DiscoveryDomain
        {
            get
            {
                return String.Format(Service + "." + Protocol
                    + "." + Domain + "."
                    );
            }
        }

        /// <summary>
        /// Must run under _runLock. The listener is created only while both fields are null, and
        /// StopLocating resets both to null, so a restart builds a fresh listener instead of
        /// stacking a second one.
        /// </summary>
        private void RunScan()
        {
            mDnsScanOnce();
            if ((_annouceTask == null) && (_tokenSource == null))
            {
                _tokenSource = new CancellationTokenSource();
                _annouceTask = Zeroconf.ZeroconfResolver.ListenForAnnouncementsAsync((announcement =>
                {
                    AnnouceCallBack(announcement);
                }),
                _tokenSource.Token);
            }
        }

        /// <summary>
        /// Zeroconf's ResolveAsync scans for 1 second, with 2 retries 200 ms apart. Wait() blocks
        /// the caller, and since StartLocating holds _runLock here, StopLocating waits until this
        /// initial scan ends.
        /// </summary>
        private void mDnsScanOnce()
        {
            var task = ZeroconfResolver.ResolveAsync(_discoveryDomain, new TimeSpan(0, 0, 1), 2, 200);
            task.Wait();
            if (task.Result.Count() > 0)
            {
                foreach (IZeroconfHost discItem in task.Result)
                {
                    ProcessServiceMessage(discItem);
                }
            }
        }

        private void AnnouceCallBack(ServiceAnnouncement obj)
        {
            System.Net.IPAddress announceIP = System.Net.IPAddress.Parse(obj.Host.IPAddress);
            ProcessServiceMessage(obj.Host);
        }

        /// <summary>
        /// A TTL above zero means present and zero or below means gone. A repeated positive TTL for
        /// a cached IP raises nothing, and a non-positive TTL for an unknown IP is ignored.
        /// </summary>
        private void ProcessServiceMessage(IZeroconfHost zcHost)
        {
            // Hosts that do not carry the discovery service are ignored; the lookup key is the
            // full domain string, e.g. "_lornedexdisc._udp.local.".
            if (zcHost.Services.ContainsKey(_discoveryDomain))
            {
                System.Net.IPAddress serviceIP = System.Net.IPAddress.Parse(zcHost.IPAddress);
                IService thisService = zcHost.Services[_discoveryDomain];

                // Use a cache to be able to construct an ARRIVAL event or a REMOVAL event
                // as well as a Shutdown event when the user stops locating. Also has to
                // match on IP address. Use name of service; service port is likely set
                // for the same port each time for any two devices
                CDiscovery cDisc = new CDiscovery();
                cDisc.DirectedIP = true;
                cDisc.DiscoveryLevel = 1;
                cDisc.DiscoveryStrategies = 4;
                cDisc.DeviceType = 2;
                cDisc.VTable.AuthenticationPort = (UInt16)thisService.Port;
                cDisc.VTable.Count = 1;
                cDisc.VTable.VTableDevice = new CVTableDevice[1];
                cDisc.VTable.VTableDevice[0] = new CVTableDevice();
                cDisc.VTable.VTableDevice[0].IPAddress = zcHost.IPAddress;

                // The cache check, the update and the event all happen under one lock, so two
                // threads cannot both raise an arrival for one IP. Handlers therefore run while
                // the lock is held.
                lock (_listLock)
                {
                    if (thisService.Ttl > 0)
                    {
                        if (!_discoveryList.ContainsKey(serviceIP))
                        {
                            _discoveryList.Add(serviceIP, zcHost);
                            cDisc.Enable = 1;
                            // Enable is 1 for arrivals and 0 for removals, so one packet layout
                            // serves both events.
                            DeviceArrival?.Invoke(cDisc.GetPacketData());
                        }    
                    }
                    else if ((thisService.Ttl <= 0) && (_discoveryList.ContainsKey(serviceIP)))
                    {
                        _discoveryList.Remove(serviceIP);
                        cDisc.Enable = 0;
                        DeviceRemoval?.Invoke(cDisc.GetPacketData());
                    }
                }
            }
        }

        #region IIPDeviceLocator implementation
        public void StartLocating()
        {
            lock (_runLock)
            {
                if (_running == false)
                {
                    _running = true;
                    RunScan();
                }
            }
        }

        public void StopLocating()
        {
            lock (_runLock)
            {
                if (_running == true)
                {
                    // The keys are copied first because ProcessServiceMessage takes _listLock
                    // itself and removes entries, which the live dictionary could not tolerate
                    // during enumeration.
                    List<System.Net.IPAddress> addrList;
                    lock (_listLock)
                    {
                        addrList = new List<System.Net.IPAddress>(_discoveryList.Keys);
                    }
                    foreach (System.Net.IPAddress addr in addrList)
                    {
                        IZeroconfHost shutdownHost = new ShutdownmDNS(addr.ToString());
                        ProcessServiceMessage(shutdownHost);
                    }
                    // Cancellation is requested but the listener task is not awaited; the fields
                    // are cleared right away so RunScan can start again.
                    _tokenSource?.Cancel();
                    _annouceTask = null;
                    _tokenSource = null;
                    _running = false;
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// An IService that reports port 0, a TTL of -1 and one empty property dictionary. Given to
    /// ProcessServiceMessage under the discovery domain key, a TTL of -1 would be treated as a
    /// removal.
    /// </summary>
    internal class domainService : IService
    {
        /// <summary>
        /// The instance list can reference the static dictionary because static fields are
        /// initialised before any instance field. Every instance therefore shares that one empty
        /// dictionary.
        /// </summary>
        private readonly List<IReadOnlyDictionary<string, string>> _propertyList = new List<IReadOnlyDictionary<string, string>>
                                                                                 {
                                                                                     _propertyDictionary
                                                                                 };
        private static readonly Dictionary<string, string> _propertyDictionary = new Dictionary<string, string>
                                                                                   {

                                                                                   };
        public string Name { get { return "dummydomain"; } }

        public int Port { get { return 0; } }

        public IReadOnlyList<IReadOnlyDictionary<string, string>> Properties { get { return _propertyList; } }

        public int Ttl { get { return -1; } }
    }
}
