using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// IGetLog is the interface that is inherited by the CGetLog class.
	/// </summary>
	public interface IGetLog
	{

		/// <summary>
		/// This is a command with no fields, so its packet carries only what the packet layer
		/// itself adds.
		/// </summary>
		Boolean IsValid();
		void SetDefaultValues();
		Boolean Equals(Object other);
		int GetHashCode();
		C1Packet.SPacket GetPacketData();
		Boolean SetPacketData(C1Packet.SPacket packet);
		void SetValues(CGetLog getlog);
	}
	#endregion Interface
}
