using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// IPLinkDeviceAllocation is the interface that is inherited by the CPLinkDeviceAllocation class.
	/// </summary>
	public interface IPLinkDeviceAllocation
	{
		/// <summary>
		/// This attribute is the ID attribute of the PLinkDeviceAllocation object.
		/// It holds the UInt32 ID of the PLinkDeviceAllocation in the system.
		/// </summary>
		UInt32 ID { get; set; }
		/// <summary>
		/// This attribute is the DeviceID attribute of the PLinkDeviceAllocation object.
		/// It holds the UInt32 ID of the Device in the system.
		/// </summary>
		UInt32 DeviceID { get; set; }
		/// <summary>
		/// This attribute is the Index attribute of the PLinkDeviceAllocation object.
		/// It holds the UInt32 ID of the Index of the Device.
		/// </summary>
		Byte Index { get; set; }
		/// <summary>
		/// This attribute is the PhysRoomID attribute of the PLinkDeviceAllocation object.
		/// It holds the UInt32 ID of the PhysRoom the Device resides in.
		/// </summary>
		UInt32 PhysRoomID { get; set; }
		/// <summary>
		/// This attribute is the PLinkDeviceID attribute of the PLinkDeviceAllocation object.
		/// It holds the UInt32 ID of the PlinkDevice the Device resides in.
		/// </summary>
		UInt32 PLinkDeviceID { get; set; }
		/// <summary>
		/// This attribute holds the Location ID for the PLinkDeviceAllocation.
		/// </summary>
		CLocationID LocationID { get; set; }

		/// <summary>
		/// DeviceID, Index, PhysRoomID and PLinkDeviceID together place one device allocation.
		/// </summary>
		Boolean IsValid();
		void SetDefaultValues();
		Boolean Equals(Object other);
		int GetHashCode();
		/// <summary>
		/// This follows the shared payload contract.
		/// </summary>
		Boolean GetPayloadData(out C1Packet.SPayload payload);
		Boolean SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true);
		void SetValues(CPLinkDeviceAllocation plinkdeviceallocation);
	}
	#endregion Interface
}
