using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// IKernel is the interface that is inherited by the Kernel class.
	/// The Kernel is a GreenPort object that describes a 'Stack' or Solution in the Customer VIew of the UI.
	/// </summary>
	public interface IKernel
	{
		/// <summary>
		/// This attribute is the Name attribute of the Kernel object.
		/// It holds the String data of the fileName.
		/// </summary>
		String Name { get; set; }
		/// <summary>
		/// This attribute is the ID attribute of the Kernel object.
		/// It holds the data of the ID, a unique number for the Kernel file.
		/// </summary>
		UInt32 ID { get; set; }
		/// <summary>
		/// This attribute is the StackName attribute of the Kernel object.
		/// It holds the String data of the Label title that appears at the top of the Stack in the Customer View.
		/// </summary>
		String StackName { get; set; }
		/// <summary>
		/// This attribute is the SolutionName attribute of the Kernel object.
		/// It holds the String data of the Solution Name.
		/// </summary>
		String SolutionName { get; set; }
		/// <summary>
		/// This attribute is the Description attribute of the Kernel object.
		/// It holds the String data of the fileName's Description.
		/// </summary>
		String Description { get; set; }
		/// <summary>
		/// This attribute is the Author attribute of the Kernel object.
		/// It holds the String data of the Author.
		/// </summary>
		String Author { get; set; }
		/// <summary>
		/// This attribute is the MajorVersion attribute of the Kernel object.
		/// It holds the String data of the MajorVersion.
		/// </summary>
		String MajorVersion { get; set; }
		/// <summary>
		/// This attribute is the MinorVersion attribute of the Kernel object.
		/// It holds the String data of the MinorVersion.
		/// </summary>
		String MinorVersion { get; set; }
		/// <summary>
		/// This attribute is the NextPhysRoomID attribute of the Kernel object.
		/// It holds the UInt32 data of the NextPhysRoomID.
		/// </summary>
		UInt32 NextPhysRoomID { get; set; }
		/// <summary>
		/// This attribute is the NextDeviceID attribute of the Kernel object.
		/// It holds the UInt32 data of the NextDeviceID.
		/// </summary>
		UInt32 NextDeviceID { get; set; } //Biggest Device ID value.
		/// <summary>
		/// This attribute is the NextKernelChannelID attribute of the Kernel object.
		/// It holds the UInt32 data of the NextKernelChannelID.
		/// </summary>
		UInt32 NextKernelRoomChannelID { get; set; } //Biggest Channel ID value.
		/// <summary>
		/// This attribute is the NextPLinkDeviceID attribute of the Kernel object.
		/// It holds the UInt32 data of the NextPLinkDeviceID.
		/// </summary>
		UInt32 NextPLinkDeviceID { get; set; } //Biggest PLinkDevice ID value.
		/// <summary>
		/// This attribute is the NextGPIOID attribute of the Kernel object.
		/// It holds the UInt32 data of the NextGPIOPinID.
		/// </summary>
		UInt32 NextGPIOPinID { get; set; }
		/// <summary>
		/// This attribute is the NextDevicePoolResourceID attribute of the Kernel object.
		/// It holds the UInt32 data of the NextDevicePoolResourceID.
		/// </summary>
		UInt32 NextDevicePoolResourceID { get; set; }
		/// <summary>
		/// This attribute is the BeamFormingMicrophones attribute of the Kernel object.
		/// It holds an array of CBeamFormingMicrophones devices.
		/// </summary>
		CBeamFormingMicrophone[] BeamFormingMicrophones { get; set; }
		/// <summary>
		/// This attribute is the GRDevices attribute of the Kernel object.
		/// It holds an array of GreenRiver devices.
		/// </summary>
		CGRDevice[] Devices { get; set; }
		/// <summary>
		/// This attribute is the CobraNet attribute of the Kernel object.
		/// It holds an array of CobraNet Arrays.
		/// </summary>
		CCobraNet[] CobraNets { get; set; }
		/// <summary>
		/// This attribute contains the value of the LocationID.
		/// </summary>
		CLocationID LocationID { get; set; }
		/// <summary>
		/// This attribute is the PhysicalRooms attribute of the Kernel object.
		/// It holds an array of CPhysicalRooms.
		/// </summary>
		CPhysicalRoom[] PhysicalRooms { get; set; }
		/// <summary>
		/// This attribute is the SystemRoom attribute of the Kernel object.
		/// It holds the CPhysicalRoom data of the SystemRoom.
		/// </summary>
		CPhysicalRoom SystemRoom { get; set; }
		/// <summary>
		/// This attribute is the DanteBoxes attribute of the Kernel object.
		/// It holds an array of CDanteInput Arrays.
		/// </summary>
		CDanteInput[] DanteBoxes { get; set; }
		/// <summary>
		/// Connectors in use are tracked separately from AllocatedConnectors.
		/// </summary>
		CConnectorsInUse[] ConnectorsInUseArray { get; set; }
		/// <summary>
		/// This attribute is the DevicePoolResources attribute of the Kernel object.
		/// It holds an array of CDevicePoolResources.
		/// </summary>
		CDevicePoolResource[] DevicePoolResources { get; set; }
		/// <summary>
		/// This attribute is the AllocatedConnectors attribute of the Kernel object.
		/// It holds an array of CChannelConnector Arrays.
		/// </summary>
		CChannelConnector[] AllocatedConnectors { get; set; }
		/// <summary>
		/// This attribute is the PLinkDeviceAllocations attribute of the Kernel object.
		/// It holds an array of CPLinkDeviceAllocation Arrays.
		/// </summary>
		CPLinkDeviceAllocation[] PLinkDeviceAllocations { get; set; }
		/// <summary>
		/// This attribute is the GPIOPins attribute of the Kernel object.
		/// It holds an array of CGPIOPin Arrays.
		/// </summary>
		CGPIOPin[] GPIOPins { get; set; }
		/// <summary>
		/// This attribute is the KernelRoomChannels attribute of the Kernel object.
		/// It holds an array of CKernelRoomChannel Arrays.
		/// </summary>
		CKernelRoomChannel[] KernelRoomChannels { get; set; }
		/// <summary>
		/// This attribute is the StackSettingsObj attribute of the Kernel object.
		/// It holds an object of CStackSettings types.
		/// </summary>
		CStackSettings StackSettingsObj { get; set; }
		/// <summary>
		/// This attribute is the ControllerAllocationObjArray attribute of the Kernel object.
		/// It holds an array of CControllerAllocationObj Arrays.
		/// </summary>
		CControllerAllocationObj[] ControllerAllocationObjArray { get; set; }
		/// <summary>
		/// This attribute is the DeviceCardPairArray attribute of the Kernel object.
		/// It holds an array of CDeviceCardPair Arrays.
		/// </summary>
		CDeviceCardPair[] DeviceCardPairArray { get; set; }
		/// <summary>
		/// This attribute is the DevCardArray attribute of the Kernel object.
		/// It holds an array of CDevCard Arrays.
		/// </summary>
		CDevCard[] DevCardArray { get; set; }

		/// <summary>
		/// The Next* counters and the arrays above all belong to this one object. Copying or
		/// comparing a kernel has to include every collection, or IDs drift.
		/// </summary>
		Boolean IsValid();
		void SetDefaultValues();
		Boolean Equals(Object other);
		int GetHashCode();
		/// <summary>
		/// The payload for a kernel nests every child array. Its size grows with the number of
		/// devices, rooms and allocations.
		/// </summary>
		Boolean GetPayloadData(out C1Packet.SPayload payload);
		Boolean SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true);
		/// <summary>
		/// SetValues copies from a concrete CKernel.
		/// </summary>
		void SetValues(CKernel kernel);
	}
	#endregion Interface
}
