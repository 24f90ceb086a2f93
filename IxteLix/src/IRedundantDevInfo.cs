using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// IRedundantDevInfo is the interface that is inherited by the CRedundantDevInfo class.
	/// </summary>
	public interface IRedundantDevInfo
	{
		/// <summary>
		/// The redundant device keeps its own Ethernet values, separate from those of the main
		/// device.
		/// </summary>
		CEthernetValues EthernetValues { get; set; }

		/// <summary>
		/// This follows the shared lifecycle contract.
		/// </summary>
		Boolean IsValid();
		void SetDefaultValues();
		Boolean Equals(Object other);
		int GetHashCode();
		Boolean GetPayloadData(out C1Packet.SPayload payload);
		Boolean SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true);
		void SetValues(CRedundantDevInfo redundantdevinfo);
	}
	#endregion Interface
}
