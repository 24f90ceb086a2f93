using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// IOutput is the interface that is inherited by the COutput class.
	/// </summary>
	public interface IOutput
		: IChannel
	{
		/// <summary>
		/// This attribute holds the NumberOpenMics enable state for the Output.
		/// </summary>
		Byte NumberOpenMicsEnable { get; set; }

		/// <summary>
		/// The new members hide the IChannel versions for COutput.
		/// </summary>
		Boolean IsValid();
		new void SetDefaultValues();
		new Boolean Equals(Object other);
		new int GetHashCode();
		new Boolean GetPayloadData(out C1Packet.SPayload payload);
		new Boolean SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true);
		new void SetValues(COutput output);
	}
	#endregion Interface
}
