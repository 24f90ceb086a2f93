using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// IGetSystemFileCmd is the interface that is inherited by the CGetSystemFileCmd class.
	/// </summary>
	public interface IGetSystemFileCmd
	{

		/// <summary>
		/// The whole request is carried by a packet type with no configurable properties.
		/// </summary>
		Boolean IsValid();
		void SetDefaultValues();
		Boolean Equals(Object other);
		int GetHashCode();
		C1Packet.SPacket GetPacketData();
		Boolean SetPacketData(C1Packet.SPacket packet);
		void SetValues(CGetSystemFileCmd getsystemfilecmd);
	}
	#endregion Interface
}
