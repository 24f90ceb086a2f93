/*
 * Finds devices that advertise one fixed mDNS service and reports each one as a network discovery
 * command through DeviceArrival or DeviceRemoval. StartLocating runs one blocking resolve and then
 * starts a background announcement listener. Both paths feed ProcessServiceMessage, which keeps
 * its state in _discoveryList keyed by IP address, so an address is reported once until it is
 * removed. A positive TTL adds an address, and a TTL of zero or less removes it. StopLocating
 * builds a removal for every known address from ShutdownmDNS hosts whose DomainService reports TTL
 * -1, then cancels the listener, with _runLock and _running pairing each start with one stop.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Common.Collections;
using Zeroconf;

namespace CalsaFen
{
    public class MDNSDiscoveryScanner : IIPDeviceLocator
    {
        #region Class Constants

        /// <summary>
        /// Service, Protocol and Domain are joined, in the constructor and in DiscoveryDomain, into
        /// the mDNS name "_lornedexdisc._udp.local." with its trailing dot, and a resolved host's
        /// Services dictionary is looked up by exactly this string.
        /// </summary>
        private static readonly string Service = "_lornedexdisc";
        private static readonly string Protocol = "_udp";
        private static readonly string Domain = "local";

        #endregion // Class Constants

        #region Class Member Objects/Variables

        /// <summary>
        /// Guards _running so that StartLocating and StopLocating, called from different threads,
        /// each run their body at most once per start and stop cycle.
        /// </summary>
        private readonly object _runLock = new object();

        private bool _running;

        /// <summary>
        /// Holds the same text as DiscoveryDomain, built once per instance; ProcessServiceMessage
        /// uses it as the key into each host's Services.
        /// </summary>
        private readonly string _discoveryDomain = string.Empty;

        /// <summary>
        /// Devices currently reported, keyed by address: an address present here has had
        /// DeviceArrival raised and no DeviceRemoval since.
        /// </summary>
        private readonly ConcurrentHybridDictionary<IPAddress, IZeroconfHost>
            _discoveryList =
                new ConcurrentHybridDictionary<IPAddress, IZeroconfHost>();

        /// <summary>
        /// When both this and _annouceTask are null, no announcement listener is running; RunScan
        /// starts one only in that state, and StopLocating returns both to it.
        /// </summary>
        private CancellationTokenSource _tokenSource;

        private Task _annouceTask;

        #endregion // Class Member Objects/Variables

        #region Constructor(s)

        public MDNSDiscoveryScanner()
        {
            _discoveryDomain = $"{Service}.{Protocol}.{Domain}.";
        }

        #endregion // Constructor(s)

        #region Events

        public event DeviceIPArrival DeviceArrival;

        public event DeviceIPRemoval DeviceRemoval;

        #endregion // Events

        #region Public Properties

        public static string DiscoveryDomain => $"{Service}.{Protocol}.{Domain}.";

        #endregion // Public Properties

        #region Private Methods

        private void RunScan()
        {
            MDnsScanOnce();

            //udpate mdns targets
            if (_annouceTask == null && _tokenSource == null)
            {
                _tokenSource = new CancellationTokenSource();

                _annouceTask = ZeroconfResolver.ListenForAnnouncementsAsync(AnnouceCallBack, _tokenSource.Token);
            }        
        }

        private void MDnsScanOnce()
        {
            // Asks the Zeroconf library for hosts offering the service, with a one-second scan
            // time, two retries 200 ms apart and no per-result callback.
            var resultsTask =
                ZeroconfResolver.ResolveAsync(_discoveryDomain, new System.TimeSpan(0, 0, 1), 2, 200, null);

            // Blocks the calling thread, which in StartLocating still holds _runLock, until the
            // query finishes, so the first batch of arrivals is raised before StartLocating
            // returns.
            resultsTask.Wait();

            if (resultsTask.Result.Count() > 0)
            {
                foreach (var host in resultsTask.Result)
                {
                    ProcessServiceMessage(host);
                }
            }
        }

        /// <summary>
        /// Runs for each announcement the listener receives and sends its host down the same path
        /// as scan results.
        /// </summary>
        private void AnnouceCallBack(ServiceAnnouncement obj)
        {
            var deviceIP = IPAddress.Parse(obj.Host.IPAddress);

            ProcessServiceMessage(obj.Host);
        }

        /// <summary>
        /// Hosts that don't list the discovery service are ignored. For the rest, a network-level,
        /// direct-by-address discovery command is built with a single VTable entry holding the
        /// host's address and the service port; the TTL then decides its Enable flag and which
        /// event is raised.
        /// </summary>
        private void ProcessServiceMessage(IZeroconfHost zcHost)
        {
            if (zcHost.Services.ContainsKey(_discoveryDomain))
            {
                var deviceIP = IPAddress.Parse(zcHost.IPAddress);
                var zcService = zcHost.Services[_discoveryDomain];

                var discoveryCommand = new RmrProtocol_V10.CDiscovery
                {
                    DirectedIP = true,
                    DiscoveryLevel =
                        (byte)RmrProtocol_V10.EDiscoveryLayer.EDiscoveryLayer_NETWORK,
                    DiscoveryStrategies = (int)RmrProtocol_V10.EDiscoveryStrategy.EDiscoveryStrategy_DirectByAddress,
                    DeviceType = (ushort)Common.Utahsystem.EUtahConsoleApp.EUtahConsoleApp_TesiraServer
                };

                discoveryCommand.VTable.AuthenticationPort = (ushort)zcService.Port;
                discoveryCommand.VTable.Count = 1;
                discoveryCommand.VTable.VTableDevice =
                    new RmrProtocol_V10.CVTableDevice[1];
                discoveryCommand.VTable.VTableDevice[0] = new RmrProtocol_V10.CVTableDevice
                {
                    IPAddress = zcHost.IPAddress
                };

                // A live record (TTL above zero) for an unknown address adds it; a repeat for a
                // known address does nothing, so each device arrives once until it is removed.
                if (zcService.Ttl > 0)
                {
                    if (!_discoveryList.ContainsKey(deviceIP))
                    {
                        _discoveryList.Add(deviceIP, zcHost);

                        discoveryCommand.Enable = 1;

                        DeviceArrival?.Invoke(discoveryCommand);

                        SolvaNex.Program.WriteToLogFile(
                        string.Format("{0}(MDNSDiscoveryScanner).ProcessServiceMessage Adding {1} on port {2} Id: {3}", ToString(),
                        zcHost.IPAddress, zcService.Port, zcService.Name),
                        System.Diagnostics.EventLogEntryType.Information);
                    }

                }
                else
                {
                    // A TTL of zero or below marks the record as withdrawn, and an address is
                    // removed and reported only if it is in the list.
                    if (zcService.Ttl <= 0)
                    {
                        //Remove entry if TTL has expired.
                        if (_discoveryList.ContainsKey(deviceIP))
                        {
                            _discoveryList.Remove(deviceIP);

                            discoveryCommand.Enable = 0;

                            DeviceRemoval?.Invoke(discoveryCommand);

                            SolvaNex.Program.WriteToLogFile(
                        string.Format("{0}(MDNSDiscoveryScanner).ProcessServiceMessage Removing {1} on port {2} Id: {3}", ToString(),
                        zcHost.IPAddress, zcService.Port, zcService.Name),
                        System.Diagnostics.EventLogEntryType.Information);
                        }
                    }
                }


            }
        }

        #endregion // Private Methods

        #region IIPDeviceLocator implmentation

        public void StartLocating()
        {
            lock (_runLock)
            {
                if (!_running)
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
                if (_running)
                {
                    //Send notification that the server is stopping...mimic a announce of a removed service
                    //This is terrible mdns protocol violation
                   

                    //Force removal of all entries
                    foreach (var key in new List<IPAddress>(_discoveryList.Keys))
                    {
                        // Each known address gets a synthetic host whose service reports TTL -1,
                        // so the removal branch raises DeviceRemoval with Enable 0; the keys were
                        // copied into a List first because this call removes entries from
                        // _discoveryList during the loop.
                        ProcessServiceMessage(new ShutdownmDNS((key).ToString()));
                    }

                    // Cancelling ends the announcement listener; clearing the task and the source
                    // lets a later StartLocating start a new one.
                    _tokenSource?.Cancel();

                    _annouceTask = null;

                    _tokenSource = null;

                    _running = false;
                }
            }
        }

        #endregion // IIPDeviceLocator Implmentation
    }

    /// <summary>
    /// Service record whose Ttl of -1 sends ProcessServiceMessage into its removal branch; its
    /// property list holds one static, empty dictionary that every instance shares.
    /// </summary>
    internal class DomainService : IService
    {
        #region Class Member Objects

        private static readonly Dictionary<string, string> _propertyDictionary =
            new Dictionary<string, string>();

        private readonly List<IReadOnlyDictionary<string, string>> _propertyList =
            new List<IReadOnlyDictionary<string, string>>
            {_propertyDictionary};

        #endregion // Class Members Objects

        #region Constructor(s)

        public DomainService()
        {

        }
        #endregion // Constructor(s)

        #region IService implementation

        public string Name => "dummy domain";

        public int Port => 0;

        public IReadOnlyList<IReadOnlyDictionary<string, string>> Properties => _propertyList;

        public int Ttl => -1;

        #endregion //IService Implementation


    }

    /// <summary>
    /// Host built by StopLocating for each known address. It carries that address and one service
    /// under DiscoveryDomain, the same key _discoveryDomain holds, so ProcessServiceMessage accepts
    /// it.
    /// </summary>
    internal class ShutdownmDNS : IZeroconfHost
    {
        #region Class Data Objects

        private readonly Dictionary<string, IService> _serviceDictionary;

        #endregion // Class data Objects

        #region Constructor(s)

        public ShutdownmDNS(string ip)
        {
            IPAddress = ip;

            _serviceDictionary = new Dictionary<string, IService>()
            {
                {MDNSDiscoveryScanner.DiscoveryDomain, new DomainService()}
            };


        }
        #endregion // Constructor(s)

        #region IZeroconfHost Implementation

        public string DisplayName => "Dummy";

        public string Id => string.Empty;

        public string IPAddress { get; } = string.Empty;

        public IReadOnlyDictionary<string, IService> Services => _serviceDictionary;

        #endregion // IZeroconfHost IMplementation

    }
}
