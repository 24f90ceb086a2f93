using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// IGetLiveValues is the interface that is inherited by the CGetLiveValues class.
	/// </summary>
	public interface IGetLiveValues
	{

		/// <summary>
		/// This is a packet-level command. It produces a whole SPacket rather than a payload, and
		/// it has no properties of its own.
		/// </summary>
		Boolean IsValid();
		void SetDefaultValues();
		Boolean Equals(Object other);
		int GetHashCode();
		C1Packet.SPacket GetPacketData();
		Boolean SetPacketData(C1Packet.SPacket packet);
		void SetValues(CGetLiveValues getlivevalues);
	}
	#endregion Interface
}
