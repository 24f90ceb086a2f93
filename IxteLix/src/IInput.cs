using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// IInput is the interface that is inherited by the CInput class.
	/// </summary>
	public interface IInput
		: IChannel
	{
		/// <summary>
		/// This attribute holds the AGC value for the microphone.
		/// </summary>
		CAutomaticGainControl AGC { get; set; }

		/// <summary>
		/// The new members hide the IChannel versions. A call through an IChannel reference
		/// resolves to the IChannel signatures, not to these.
		/// </summary>
		Boolean IsValid();
		new void SetDefaultValues();
		new Boolean Equals(Object other);
		new int GetHashCode();
		new Boolean GetPayloadData(out C1Packet.SPayload payload);
		new Boolean SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true);
		/// <summary>
		/// SetValues takes a CInput, so the AGC settings can be copied along with the channel
		/// values.
		/// </summary>
		new void SetValues(CInput input);
	}
	#endregion Interface
}
