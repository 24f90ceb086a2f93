// Stand-in for the Zeroconf library (mDNS service discovery), which no package registry serves.
// It holds only the members the locators' mDNS scanners call. The DNS messages are read and written
// by Makaretu.Dns; the multicast itself is done here, on the adapters that the setting Adapters
// names (Makaretu.Dns.Multicast joins the mDNS group on the default adapter whichever adapters it
// is given, so it would not keep to them).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Makaretu.Dns;

namespace Zeroconf
{
    /// <summary>
    /// One service a host offers.
    /// </summary>
    public interface IService
    {
        /// <summary>
        /// The service's instance name.
        /// </summary>
        string Name { get; }

        int Port { get; }

        /// <summary>
        /// Seconds the answer stays valid; zero when the host withdraws the service.
        /// </summary>
        int Ttl { get; }
    }

    /// <summary>
    /// A host that answered, by its IPv4 address, with its services keyed by their full type
    /// name (such as "_http._tcp.local.").
    /// </summary>
    public interface IZeroconfHost
    {
        string IPAddress { get; }

        IReadOnlyDictionary<string, IService> Services { get; }
    }

    /// <summary>
    /// A host's services as it sent them out.
    /// </summary>
    public class ServiceAnnouncement
    {
        public ServiceAnnouncement(IZeroconfHost host)
        {
            Host = host;
        }

        public IZeroconfHost Host { get; }
    }

    public static class ZeroconfResolver
    {
        private static readonly IPAddress MulticastAddress = IPAddress.Parse("224.0.0.251");
        private const int MulticastPort = 5353;

        /// <summary>
        /// The setting that names the addresses of the adapters to ask and listen on; null means
        /// the IPv4 addresses of every adapter that is up and can multicast, loopback left out.
        /// </summary>
        public static IPAddress[] Adapters { get; set; }

        /// <summary>
        /// Asks for the instances of the service type protocol and gathers the hosts that answer
        /// within scanTime; asks again, retryDelayMilliseconds later, up to retries times while
        /// no host has answered.
        /// </summary>
        public static async Task<IReadOnlyList<IZeroconfHost>> ResolveAsync(string protocol, TimeSpan scanTime, int retries, int retryDelayMilliseconds)
        {
            var hosts = new Dictionary<string, Host>();
            var query = new Message();
            query.Questions.Add(new Question { Name = protocol.TrimEnd('.'), Type = DnsType.PTR });
            using (var client = Open())
            {
                ReceiveAsync(client, host =>
                {
                    lock (hosts)
                    {
                        Host known;
                        if (!host.Services.ContainsKey(protocol))
                        {
                            return;
                        }
                        if (hosts.TryGetValue(host.IPAddress, out known))
                        {
                            known.Add(host.Services[protocol], protocol);
                        }
                        else
                        {
                            hosts.Add(host.IPAddress, host);
                        }
                    }
                });
                for (int attempt = 0; attempt < retries; attempt++)
                {
                    if (attempt > 0)
                    {
                        await Task.Delay(retryDelayMilliseconds).ConfigureAwait(false);
                    }
                    Send(client, query);
                    await Task.Delay(scanTime).ConfigureAwait(false);
                    lock (hosts)
                    {
                        if (hosts.Count > 0)
                        {
                            break;
                        }
                    }
                }
            }
            lock (hosts)
            {
                return hosts.Values.ToList<IZeroconfHost>();
            }
        }

        /// <summary>
        /// Hands callback each host in every answer sent out on the adapters, until
        /// cancellationToken is cancelled; the task ends then.
        /// </summary>
        public static Task ListenForAnnouncementsAsync(Action<ServiceAnnouncement> callback, CancellationToken cancellationToken)
        {
            var client = Open();
            cancellationToken.Register(client.Close);
            return ReceiveAsync(client, host => callback(new ServiceAnnouncement(host)));
        }

        private static IEnumerable<IPAddress> AdapterAddresses()
        {
            return Adapters ?? NetworkInterface.GetAllNetworkInterfaces()
                .Where(a => a.OperationalStatus == OperationalStatus.Up && a.SupportsMulticast && a.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .SelectMany(a => a.GetIPProperties().UnicastAddresses)
                .Select(u => u.Address)
                .Where(address => address.AddressFamily == AddressFamily.InterNetwork)
                .ToArray();
        }

        /// <summary>
        /// A socket on the mDNS port, which may be shared, in the mDNS group on each adapter.
        /// </summary>
        private static UdpClient Open()
        {
            var client = new UdpClient(AddressFamily.InterNetwork);
            client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            client.Client.Bind(new IPEndPoint(IPAddress.Any, MulticastPort));
            foreach (var address in AdapterAddresses())
            {
                client.JoinMulticastGroup(MulticastAddress, address);
            }
            return client;
        }

        private static void Send(UdpClient client, Message message)
        {
            byte[] data = message.ToByteArray();
            foreach (var address in AdapterAddresses())
            {
                client.Client.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastInterface, address.GetAddressBytes());
                client.Send(data, data.Length, new IPEndPoint(MulticastAddress, MulticastPort));
            }
        }

        /// <summary>
        /// Hands found each host in each answer the socket receives, until it is closed.
        /// </summary>
        private static async Task ReceiveAsync(UdpClient client, Action<Host> found)
        {
            while (true)
            {
                UdpReceiveResult received;
                try
                {
                    received = await client.ReceiveAsync().ConfigureAwait(false);
                }
                catch (Exception e) when (e is ObjectDisposedException || e is SocketException)
                {
                    return;
                }
                var message = new Message();
                try
                {
                    message.Read(received.Buffer, 0, received.Buffer.Length);
                }
                catch (Exception)
                {
                    continue;
                }
                if (message.IsResponse)
                {
                    foreach (var host in ReadHosts(message, received.RemoteEndPoint.Address))
                    {
                        found(host);
                    }
                }
            }
        }

        /// <summary>
        /// One host for each service instance (SRV record) in the answer, at the address its
        /// A record gives, else at the address the answer came from.
        /// </summary>
        private static IEnumerable<Host> ReadHosts(Message message, IPAddress sender)
        {
            var records = message.Answers.Concat(message.AdditionalRecords).ToList();
            foreach (var srv in records.OfType<SRVRecord>())
            {
                var address = records.OfType<ARecord>().FirstOrDefault(a => a.Name.Equals(srv.Target));
                var host = new Host((address != null ? address.Address : sender).ToString());
                host.Add(new Service(srv.Name.Labels[0], srv.Port, (int)srv.TTL.TotalSeconds), srv.Name.Parent() + ".");
                yield return host;
            }
        }

        private class Host : IZeroconfHost
        {
            private readonly Dictionary<string, IService> _services = new Dictionary<string, IService>();

            public Host(string ipAddress)
            {
                IPAddress = ipAddress;
            }

            public string IPAddress { get; }

            public IReadOnlyDictionary<string, IService> Services
            {
                get { return _services; }
            }

            public void Add(IService service, string type)
            {
                _services[type] = service;
            }
        }

        private class Service : IService
        {
            public Service(string name, int port, int ttl)
            {
                Name = name;
                Port = port;
                Ttl = ttl;
            }

            public string Name { get; }

            public int Port { get; }

            public int Ttl { get; }
        }
    }
}
