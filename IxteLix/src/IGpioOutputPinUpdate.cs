using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// IGpioOutputPinUpdate is the interface that is inherited by the CGpioOutputPinUpdate class.
	/// </summary>
	public interface IGpioOutputPinUpdate
	{

		/// <summary>
		/// This interface has no properties, so the packet itself is the whole of the pin update
		/// command.
		/// </summary>
		Boolean IsValid();
		void SetDefaultValues();
		Boolean Equals(Object other);
		int GetHashCode();
		C1Packet.SPacket GetPacketData();
		Boolean SetPacketData(C1Packet.SPacket packet);
		void SetValues(CGpioOutputPinUpdate gpiooutputpinupdate);
	}
	#endregion Interface
}
