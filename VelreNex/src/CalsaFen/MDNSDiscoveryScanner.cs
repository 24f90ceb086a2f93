/*
 * Finds devices on the local subnet that advertise the _lornedexdisc._udp.local. service over
 * mDNS, and raises DeviceArrival or DeviceRemoval for each one with a CDiscovery packet.
 * StartLocating runs one blocking resolve and then keeps a listener open for announcements. Both
 * feed ProcessServiceMessage, which tracks known devices by IP address in _discoveryList.
 * StopLocating sends a ShutdownmDNS host for every known IP down the same path, so each device
 * gets a removal event. Every call into ProcessServiceMessage happens with _runLock held.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Zeroconf;
using VelreNex;
using RmrProtocol_V10;

namespace CalsaFen
{
	/// <summary>
	/// This class is responsible for discovering devices that announce the discovery service via mDNS
	/// on the local subnet. It notifies all the listeners when a device arrives or is removed.
	/// </summary>
	public class MDNSDiscoveryScanner : IIPDeviceLocator
	{
		private static readonly string Service = "_lornedexdisc";
		private static readonly string Protocol = "_udp";
		private static readonly string Domain = "local";
		/// <summary>
		/// Guards _running, _discoveryList and the listener fields; the announcement callback takes
		/// it too, so it cannot act while a start or stop is in progress.
		/// </summary>
		private readonly object _runLock = new object();

		private bool _running;
		private CancellationTokenSource _tokenSource;
		private Task _annouceTask;
		private readonly string _discoveryDomain = string.Empty;
		/// <summary>
		/// Keyed by IP address, so a second host reporting the same address counts as the same
		/// device and raises no second arrival.
		/// </summary>
		private Dictionary<IPAddress, IZeroconfHost> _discoveryList = new Dictionary<IPAddress, IZeroconfHost>();

		public event DeviceIPArrival DeviceArrival;
		public event DeviceIPRemoval DeviceRemoval;

		public MDNSDiscoveryScanner()
		{
			// Builld Domain
			this._discoveryDomain = string.Format("{0}.{1}.{2}.", Service, Protocol, Domain);
		}

		/// <summary>
		/// Must build the same string as the constructor: ProcessServiceMessage looks services up
		/// by the instance field, while ShutdownmDNS keys its service by this property.
		/// </summary>
		public static string DiscoveryDomain
		{
			get
			{
				return string.Format("{0}.{1}.{2}.", Service, Protocol, Domain);
			}
		}

		private void RunScan()
		{
			MDnsScanOnce();
			// Both fields are null on first start and after StopLocating, so each start creates
			// exactly one listener with a fresh token.
			if (_annouceTask == null && _tokenSource == null)
			{
				_tokenSource = new CancellationTokenSource();
				_annouceTask = ZeroconfResolver.ListenForAnnouncementsAsync(AnnouceCallBack, _tokenSource.Token);
			}
		}

		private void MDnsScanOnce()
		{
			// Wait blocks the caller, which holds _runLock, for a one-second scan with two retries
			// 200 ms apart.
			Task<System.Collections.Generic.IReadOnlyList<IZeroconfHost>> tResolve = ZeroconfResolver.ResolveAsync(_discoveryDomain, TimeSpan.FromSeconds(1), 2, 200);
			tResolve.Wait();
			if (tResolve.Result.Count() > 0)
			{
				foreach (IZeroconfHost zcHost in tResolve.Result)
				{
					ProcessServiceMessage(zcHost);
				}
			}
		}

		private void AnnouceCallBack(ServiceAnnouncement obj)
		{
			IPAddress ipAddr = IPAddress.Parse(obj.Host.IPAddress);
			lock (_runLock)
			{
				// Announcements that arrive after StopLocating are dropped here.
				if (_running)
					ProcessServiceMessage(obj.Host);
			}
		}

		private void ProcessServiceMessage(IZeroconfHost zcHost)
		{
			if (zcHost.Services.ContainsKey(_discoveryDomain))
			{
				IPAddress ip = IPAddress.Parse(zcHost.IPAddress);
				IService zcService = zcHost.Services[_discoveryDomain];

				CDiscovery discovery = new CDiscovery();
				discovery.DirectedIP = true;
				discovery.DiscoveryLevel = 1;
				discovery.DiscoveryStrategies = 4;
				discovery.DeviceType = 2;
				discovery.VTable.AuthenticationPort = (ushort)zcService.Port;
				discovery.VTable.Count = (ushort)1;
				discovery.VTable.VTableDevice =  new CVTableDevice[discovery.VTable.Count];
				discovery.VTable.VTableDevice[0] = new CVTableDevice();
				discovery.VTable.VTableDevice[0].IPAddress = zcHost.IPAddress;

				// A positive TTL adds the IP and fires DeviceArrival with Enable 1, but only on
				// its first sighting. A TTL of zero or less, such as DomainService's -1, removes a
				// known IP and fires DeviceRemoval with Enable 0.
				if (zcService.Ttl > 0)
				{
					if (!_discoveryList.ContainsKey(ip))
					{
						_discoveryList.Add(ip, zcHost);
						discovery.Enable = 1;
						if (DeviceArrival != null)
							DeviceArrival(discovery.GetPacketData());
						Program.WriteToLogFile(string.Format("{0}(MDNSDiscoveryScanner).ProcessServiceMessage Adding {1} on port {2} Id: {3}", ToString(), zcHost.IPAddress, zcService.Port, zcService.Name), EventLogEntryType.Information);
					}
				}
				else if(zcService.Ttl <= 0) //Remove service if present in list.
				{
					if (_discoveryList.ContainsKey(ip))
					{
						_discoveryList.Remove(ip);
						discovery.Enable = 0;
						if (DeviceRemoval != null)
							DeviceRemoval(discovery.GetPacketData());
						Program.WriteToLogFile(string.Format("{0}(MDNSDiscoveryScanner).ProcessServiceMessage Removing {1} on port {2} Id: {3}", ToString(), zcHost.IPAddress, zcService.Port, zcService.Name), EventLogEntryType.Information);
					}
				}
			}
		}

		/// <summary>
		/// Call to start LOCATING events of units
		/// </summary>
		/// <remarks></remarks>
		public void StartLocating()
		{
			lock (_runLock)
			{
				if (!_running)
				{
					this._running = true;
					RunScan();
				}
			}
		}

		/// <summary>
		/// Call to stop LOCATING events of units
		/// </summary>
		/// <remarks>Removes all devices discovered so far.</remarks>
		public void StopLocating()
		{
			lock (_runLock)
			{
				if (_running)
				{
					// Keys are copied first because ProcessServiceMessage removes entries, and
					// removing from a Dictionary while enumerating it throws.
					foreach (IPAddress ip in new List<IPAddress>(_discoveryList.Keys))
					{
						ProcessServiceMessage(new ShutdownmDNS(ip.ToString()));
					}
					_tokenSource?.Cancel();
					_annouceTask = null;
					_tokenSource = null;
					this._running = false;
				}
			}
		} // END OF STOP LOCATING
	} // END OF CLASS

	class DomainService : IService
	{
		public string Name
		{
			get { return "dummydomain"; }
		}
		public int Port
		{
			get { return 0; }
		}
		static readonly Dictionary<string, string> _propertyDictionary = new Dictionary<string, string>();
		readonly List<IReadOnlyDictionary<string, string>> _propertyList = new List<IReadOnlyDictionary<string, string>>
		{
			_propertyDictionary
		};
		public IReadOnlyList<IReadOnlyDictionary<string, string>> Properties
		{
			get { return _propertyList; }
		}
		public int Ttl
		{
			// Negative so that ProcessServiceMessage takes the removal branch; Port 0 becomes the
			// packet's AuthenticationPort.
			get { return -1; }
		}
	}

	class ShutdownmDNS : IZeroconfHost
	{
		private readonly Dictionary<string, IService> _serviceDictionary;
		private string _ipAddress = string.Empty;

		public ShutdownmDNS(string ip)
		{
			this._ipAddress = ip;
			// Keyed by DiscoveryDomain so the host passes the ContainsKey check in
			// ProcessServiceMessage.
			this._serviceDictionary = new Dictionary<string, IService>()
			{
				{MDNSDiscoveryScanner.DiscoveryDomain, new DomainService()}
			};
		}

		public string IPAddress
		{
			get { return this._ipAddress; }
		}
		public string DisplayName
		{
			get { return "Dummy"; }
		}
		public string Id
		{
			get { return string.Empty; }
		}
		public IReadOnlyDictionary<string, IService> Services
		{
			get { return this._serviceDictionary; }
		}
	}
}
