using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// IKernelRoomChannel is the interface of the CKernelRoomChannel class.
	/// </summary>
	public interface IKernelRoomChannel
	{
		/// <summary>
		/// This attribute is the Name attribute of the KernelRoomChannel object.
		/// It holds the String data of the Label for the KernelRoomChannel.
		/// </summary>
		String Name { get; set; }
		/// <summary>
		/// This attribute is the ID attribute of the KernelRoomChannel object.
		/// It holds the ID for the KernelRoomChannel.
		/// </summary>
		UInt32 ID { get; set; }
		/// <summary>
		/// This attribute is the KernelRoomChannelID attribute of the KernelRoomChannel object.
		/// It holds the ID for the KernelChannelID.
		/// </summary>
		UInt32 KernelRoomChannelID { get; set; }
		/// <summary>
		/// This attribute is the PhysRoomID attribute of the KernelRoomChannel object.
		/// It holds the ID for the PhysRoomID.
		/// </summary>
		UInt32 PhysRoomID { get; set; }
		/// <summary>
		/// This attribute holds the Location ID for the KernelRoomChannel.
		/// </summary>
		CLocationID LocationID { get; set; }

		/// <summary>
		/// KernelRoomChannelID and PhysRoomID link this entry to a kernel channel and a physical
		/// room. Both must refer to IDs that exist in the owning kernel.
		/// </summary>
		Boolean IsValid();
		void SetDefaultValues();
		Boolean Equals(Object other);
		int GetHashCode();
		/// <summary>
		/// This follows the shared payload contract. A false return means the data could not be
		/// encoded.
		/// </summary>
		Boolean GetPayloadData(out C1Packet.SPayload payload);
		Boolean SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true);
		void SetValues(CKernelRoomChannel kernelroomchannel);
	}
	#endregion Interface
}
