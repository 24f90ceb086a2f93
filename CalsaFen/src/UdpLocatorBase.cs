using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using SolvaNex;
using VelreNex;
using static RmrProtocol_V7.Constants;

namespace CalsaFen
{
    /// <summary>
    /// Raised with the address of a unit that answered a discovery query and the bytes of its answer.
    /// </summary>
    internal delegate void UdpDeviceArrival(IPAddress address, byte[] data);

    /// <summary>
    /// Base of the UDP locators: while locating, a thread of its own broadcasts every discovery
    /// query from each network card to the units' listen port, once every
    /// C1LocatorCommon.DiscoverPollTimeInSeconds, through one socket watcher per card; each answer
    /// goes to the subclass's SocketWatcher_GotData.
    /// </summary>
    internal abstract class UdpLocatorBase : IDisposable
    {
        #region Constructors and Destructors

        /// <summary>
        /// listenPort is the port the units listen on; localPort the port the queries go out from
        /// (0: the system picks one).
        /// </summary>
        protected UdpLocatorBase(int listenPort, int localPort)
        {
            _ListenPort = listenPort;
            _LocalPort = localPort;
        }

        #endregion

        #region Events

        internal event UdpDeviceArrival DeviceArrival;

        #endregion

        #region Properties

        /// <summary>
        /// A setting that points the locator at one unit on this machine (its address, such as
        /// 127.0.0.1, and its port): the queries then go to that unit alone, from its address,
        /// instead of being broadcast from every network card to the units' listen port.
        /// </summary>
        internal IPEndPoint LocalUnit { get; set; }

        #endregion

        #region Fields

        /// <summary>
        /// True while not locating; the subclasses clear it to start and set it to stop.
        /// </summary>
        protected bool _Done = true;

        private readonly int _ListenPort;
        private readonly int _LocalPort;
        private readonly List<byte[]> _DiscoveryQueries = new List<byte[]>();
        private readonly Dictionary<IPAddress, SocketWatcher> _SocketWatchers = new Dictionary<IPAddress, SocketWatcher>();
        private readonly AutoResetEvent _Wake = new AutoResetEvent(false);
        private Thread _Thread;

        #endregion

        #region Public Methods and Operators

        public virtual void Dispose()
        {
            _Done = true;
            StopLocating();
        }

        internal virtual void StopLocating()
        {
            _Wake.Set();
            var thread = _Thread;
            if (thread != null && thread != Thread.CurrentThread)
            {
                thread.Join();
            }
            _Thread = null;

            lock (_SocketWatchers)
            {
                foreach (var socketWatcher in _SocketWatchers.Values)
                {
                    socketWatcher.StopLocating(false);
                    socketWatcher.Dispose();
                }
                _SocketWatchers.Clear();
            }
        }

        #endregion

        #region Methods

        protected void AddDiscoveryQuery(byte[] query)
        {
            lock (_DiscoveryQueries)
            {
                if (!_DiscoveryQueries.Any(q => q.SequenceEqual(query)))
                {
                    _DiscoveryQueries.Add(query);
                }
            }
        }

        protected void StartLocating(string threadName)
        {
            _Wake.Reset();
            _Thread = new Thread(Locate) { Name = threadName, IsBackground = true };
            _Thread.Start();
        }

        protected void SendDeviceArrival(IPAddress address, byte[] data)
        {
            var handler = DeviceArrival;
            if (handler != null)
            {
                handler(address, data);
            }
        }

        protected abstract void SocketWatcher_GotData(IPAddress address, byte[] data, int length);

        private void Locate()
        {
            while (!_Done)
            {
                var localUnit = LocalUnit;
                lock (_SocketWatchers)
                {
                    foreach (var address in localUnit == null ? LocatorBase.GetNetworkCards() : new[] { localUnit.Address })
                    {
                        if (!_SocketWatchers.ContainsKey(address))
                        {
                            var socketWatcher = new SocketWatcher
                            {
                                ListenPort = localUnit == null ? _ListenPort : localUnit.Port,
                                LocalPort = _LocalPort,
                                NetworkCardAddress = address,
                                DiscoveryStrategy = localUnit == null ? EDiscoveryStrategy.Broadcast : EDiscoveryStrategy.Unicast
                            };
                            if (localUnit != null)
                            {
                                socketWatcher.UpdateDirectedQueries(localUnit.Address.ToString());
                            }
                            socketWatcher.GotData += (from, data, length, isUSB) => SocketWatcher_GotData(from, data, length);
                            lock (_DiscoveryQueries)
                            {
                                foreach (var query in _DiscoveryQueries)
                                {
                                    socketWatcher.AddDiscoveryQuery(query);
                                }
                            }
                            _SocketWatchers.Add(address, socketWatcher);
                        }
                    }

                    // A card whose socket could not be opened or send is dropped; it gets a new
                    // watcher on the next round if it is still there.
                    foreach (var address in _SocketWatchers.Keys.ToArray())
                    {
                        if (!_SocketWatchers[address].StartLocating())
                        {
                            _SocketWatchers[address].Dispose();
                            _SocketWatchers.Remove(address);
                        }
                    }
                }

                _Wake.WaitOne(C1LocatorCommon.DiscoverPollTimeInSeconds * 1000);
            }
        }

        #endregion
    }
}
