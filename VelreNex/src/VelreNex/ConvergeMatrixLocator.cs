using System.Net;
using System;
using System.Collections.Generic;
using EPPT2RoomR_V3;
using Common;
using static Common.Utahsystem;
using RmrProtocol_V10;

namespace VelreNex
{
    /// <summary>
    /// This class is responsible for discovering all Converge SR devices
    /// and notifies all the listeners the device message information via UDP. 
    /// </summary>
	class ConvergeMatrixLocator : LocatorBase
	{
		/// <summary>
		/// Listens on UDP port 3602 with no specific console app type.
		/// </summary>
		public ConvergeMatrixLocator() : base(3602, UtahConsoleApp.UNKNOWN)
		{
		}

		~ConvergeMatrixLocator()
		{
			Dispose();
		}

		/// <summary>
		///     Stops locating and resets device list.
		/// </summary>
		/// <remarks></remarks>
		public override void Dispose()
		{
			base.Dispose();
		}

		/// <summary>
		///     Adds the discovery query, converted to EPA format, to the query buffers
		///     if no query is queued yet
		/// </summary>
		public override void AddDeviceFamilyQuery(CDiscovery discovery)
		{
			// Only the first query is kept; later device family queries are ignored while one is
			// queued.
			if (_DiscoveryQueryBuffers.Count < 1)
			{
				List<byte[]> buffer;
				CommandConverter.ConvertToEPA(discovery, out buffer, 0);
				this._DiscoveryQueryBuffers.AddRange(buffer);
			}
		}

		/// <summary>
		///     Once the device IP has been discovered this class notifies the subscribers the device is
		///     locatable via the IDeviceArrivalEvent event
		/// </summary>
		/// <param name="address">Ip address of the device</param>
		/// <param name="data">discovery message data in EPA format</param>
		/// <param name="length">size of the message</param>
		protected override void SocketWatcher_GotData(IPAddress address, byte[] data, int length, bool isUSB)
		{
			IRCommand command;
			if (!CommandConverter.ConvertFromEpa(0, 0, data, out command))
				return;
			C1Packet.SPacket packet = command.GetPacketData();
			CDiscovery discovery = new CDiscovery();
			discovery.SetPacketData(packet);
			// The sender address from the socket replaces whatever address the packet reported.
			discovery.VTable.VTableDevice[0].IPAddress = address.ToString();
			// Only a discovery's payload type is treated as a discovery answer; other packets are
			// parsed but dropped.
			if (packet.Payload.Header.PayloadType == (ushort)RmrProtocol_V10.Constants.EPayloadType.Discovery)
				this.SendDeviceArrival(discovery.GetPacketData(), isUSB);
		}

		/// <summary>
		///     Notifies the subscribers that locating has stopped
		/// </summary>
		protected override void SocketWatcher_LocatingStopped(bool isUSB)
		{
			CDiscovery discovery = new CDiscovery();
			// Enable set to 0 marks this as a stop notice rather than a device arrival.
			discovery.Enable = 0;
			discovery.DeviceType = 1;
			this.SendLocatingStopped(discovery.GetPacketData(), isUSB);
		}
	}
}
