using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// IRunCommand is the interface that is inherited by the CRunCommand class.
	/// </summary>
	public interface IRunCommand
	{

		/// <summary>
		/// This is a command with no fields and exists only as a packet.
		/// </summary>
		Boolean IsValid();
		void SetDefaultValues();
		Boolean Equals(Object other);
		int GetHashCode();
		C1Packet.SPacket GetPacketData();
		Boolean SetPacketData(C1Packet.SPacket packet);
		void SetValues(CRunCommand runcommand);
	}
	#endregion Interface
}
