using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// IMacroDelay is the interface that is inherited by the CMacroDelay class.
	/// </summary>
	public interface IMacroDelay
	{

		/// <summary>
		/// The delay step exists only as a packet, with no configurable properties.
		/// </summary>
		Boolean IsValid();
		void SetDefaultValues();
		Boolean Equals(Object other);
		int GetHashCode();
		C1Packet.SPacket GetPacketData();
		Boolean SetPacketData(C1Packet.SPacket packet);
		void SetValues(CMacroDelay macrodelay);
	}
	#endregion Interface
}
