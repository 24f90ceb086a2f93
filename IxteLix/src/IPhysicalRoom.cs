using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// IPhysicalRoom is the interface that is inherited by the PhysicalRoom class.
	/// The PhysicalRoom is a GreenPort object that describes a physical room in the Customer VIew of the UI.
	/// </summary>
	public interface IPhysicalRoom
	{
        /// <summary>
        /// Width and Height are UInt16, so each is capped at 65535.
        /// </summary>
        String Name { get; set; }
		UInt16 Width { get; set; }
		UInt16 Height { get; set; }
        UInt32 ID { get; set; }
        Boolean IsSystemRoom { get; set; }
        Byte OrderIndex { get; set; }
        /// <summary>
        /// The Next* counters supply new IDs for the collections below. They have to stay ahead of
        /// every ID already present.
        /// </summary>
        UInt32 NextSubroomID { get; set; }
        UInt32 NextPhysicalComponentID { get; set; }
        UInt32 NextDividerID { get; set; }
        UInt32 NextRoutableID { get; set; }
        UInt32 NextGatingGroupID { get; set; }
        UInt32 NextScheduledEventID { get; set; }
		/// <summary>
		/// This attribute is the TimedEvents attribute of the PhysicalRoom object.
		/// It holds an array of CTimedEvents.
		/// </summary>
        CTimedEvent[] TimedEvents { get; set; }
		/// <summary>
		/// This attribute is the VirtualReferences attribute of the PhysicalRoom object.
		/// It holds an array of CVirtualReferences.
		/// </summary>
        CVirtualReference[] VirtualReferences { get; set; }
		/// <summary>
		/// This attribute is the Commands attribute of the PhysicalRoom object.
		/// It holds an array of CCommands.
		/// </summary>
        CCommand[] Commands { get; set; }
		/// <summary>
		/// This attribute contains the value of the LocationID.
		/// </summary>
		CLocationID LocationID { get; set; }
        /// <summary>
        /// A room owns these child arrays. Copy and equality logic must walk each of them.
        /// </summary>
        CSubroom[] Subrooms { get; set; }
        CPhysicalComponent[] PhysicalComponents { get; set; }
        CDivider[] Dividers { get; set; }
        CComponentGroup[] ComponentGroups { get; set; }
        CLogicalComponent[] LogicalComponents { get; set; }
        CRoomChannel[] RoomChannels { get; set; }
        CDeviceResource[] DeviceResources { get; set; }
        CGPIOPin[] GPIOStatusPins { get; set; }
        CGPIOPin[] GPIOControlPins { get; set; }
        CGatingGroup[] GatingGroups { get; set; }
        CMacro[] Macros { get; set; }
        CController[] Controllers { get; set; }

        /// <summary>
        /// This follows the shared lifecycle contract.
        /// </summary>
        Boolean IsValid();
		void SetDefaultValues();
		Boolean Equals(Object other);
		int GetHashCode();
		Boolean GetPayloadData(out C1Packet.SPayload payload);
		Boolean SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true);
        void SetValues(CPhysicalRoom physicalroom);
	}
	#endregion Interface
}
