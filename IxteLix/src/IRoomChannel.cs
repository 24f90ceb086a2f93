using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// IRoomChannel is the interface that is inherited by the RoomChannel class.
	/// </summary>
	public interface IRoomChannel
	{
		/// <summary>
		/// This attribute is the ID attribute of the RoomChannel object.
		/// It holds the ID for the RoomChannel.
		/// </summary>
		UInt32 ID { get; set; }
		/// <summary>
		/// This attribute is the PropertyID attribute of the RoomChannel object.
		/// It holds the ID for the PropertyID.
		/// </summary>
		UInt32 PropertyID { get; set; }
		/// <summary>
		/// This attribute is the IsChannelOwner attribute of the RoomChannel object.
		/// It holds the Boolean data of the IsChannelOwner.
		/// </summary>
		Boolean IsChannelOwner { get; set; }
		/// <summary>
		/// This attribute is the KernelChannelID attribute of the RoomChannel object.
		/// It holds the ID for the KernelChannelID.
		/// </summary>
		UInt32 KernelChannelID { get; set; }
		/// <summary>
		/// This attribute is the RoomChannelType attribute of the RoomChannel object.
		/// It holds the Type of the RoomChannel.
		/// </summary>
		UInt16 RoomChannelType { get; set; }
		/// <summary>
		/// This attribute holds the Location ID for the RoomChannel.
		/// </summary>
		CLocationID LocationID { get; set; }

		/// <summary>
		/// IsChannelOwner marks which room owns the shared kernel channel, identified by
		/// KernelChannelID.
		/// </summary>
		Boolean IsValid();
		void SetDefaultValues();
		Boolean Equals(Object other);
		int GetHashCode();
		Boolean GetPayloadData(out C1Packet.SPayload payload);
		Boolean SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true);
		void SetValues(CRoomChannel roomchannel);
	}
	#endregion Interface
}
