using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// IHeartBeat is the interface that is inherited by the CHeartBeat class.
	/// </summary>
	public interface IHeartBeat
	{

		/// <summary>
		/// The heartbeat carries no fields and exists only to produce and accept a packet.
		/// </summary>
		Boolean IsValid();
		void SetDefaultValues();
		Boolean Equals(Object other);
		int GetHashCode();
		C1Packet.SPacket GetPacketData();
		Boolean SetPacketData(C1Packet.SPacket packet);
		void SetValues(CHeartBeat heartbeat);
	}
	#endregion Interface
}
