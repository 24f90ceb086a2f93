/*
 * Keeps one configuration object: its scalar settings sit in the SKernel struct, and it owns
 * fourteen child arrays, each paired with a count field, plus three single child objects
 * (LocationID, SystemRoom and StackSettingsObj). Scalars pass through setters that validate and
 * clamp them and raise PropertyChanged, gated by the shared _SendNotification flag. GetPayloadData
 * writes the whole tree into a type-84 byte payload in a fixed order, and SetPayloadData reads
 * that same order back, rebuilding each array from its stored count. SetLocationNodes builds this
 * object's node path and pushes it down to the children. GetLocalObject, SetLocalObject, GetValue
 * and SetValue then compare incoming paths against those stored paths, so they can only find
 * children after SetLocationNodes has run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace IxteLix
{
	/// <summary>
	/// Each scalar lives in the _Kernel struct behind a validating property, and each collection is
	/// an array whose count field is written to the payload just before its elements. The class
	/// works as a node in a path-addressed tree: it answers for itself when a path ends here and
	/// hands longer paths down to its children.
	/// </summary>
	public class CKernel : IKernel, INotifyPropertyChanged
	{
		/// <summary>
		/// Groups the scalar settings in one place; GetPayloadData and SetPayloadData write and
		/// read each field one at a time with BitConverter and C1Packet rather than copying the
		/// struct as a block.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		private struct SKernel // RMR_Kernel
		{
			public string _Name; 			// NAME
			public UInt32 _ID; 			// ID
			public string _StackName; 			// STACK_NAME
			public string _SolutionName; 			// SOLUTION_NAME
			public string _Description; 			// DESCRIPTION
			public string _Author; 			// AUTHOR
			public string _MajorVersion; 			// MAJOR_VERSION
			public string _MinorVersion; 			// MINOR_VERSION
			public UInt32 _NextPhysRoomID; 			// NEXT_PHYS_ROOM_ID
			public UInt32 _NextDeviceID; 			// NEXT_DEVICE_ID
			public UInt32 _NextKernelRoomChannelID; 			// NEXT_KERNELROOMCHANNEL_ID
			public UInt32 _NextPLinkDeviceID; 			// NEXT_PLINK_DEVICE_ID
			public UInt32 _NextGPIOPinID; 			// NEXT_GPIO_PIN_ID
			public UInt32 _NextDevicePoolResourceID; 			// NEXT_DEVICE_POOL_RESOURCE_ID
		}
			
		/// <summary>
		/// Value-type storage, so its members are assigned in place. Equals reads these members
		/// directly rather than going through the properties.
		/// </summary>
		private SKernel _Kernel;

		
		/// <summary>
		/// Every array field below has a companion count field. The property setters and the
		/// Set...Array helpers keep the count equal to the array's Length, and GetPayloadData
		/// writes the count field, not Length, ahead of the elements, so the two must agree for
		/// SetPayloadData to read the right number of elements.
		/// </summary>
		private CBeamFormingMicrophone[] _BeamFormingMicrophones; // BEAMFORMINGMICS - ARRAY_COUNT = BEAMFORMING_COUNT
		private UInt32 _BeamFormingMicrophonesCount;
		private CGRDevice[] _Devices; // DEVICES - ARRAY_COUNT = DEVICE_COUNT
		private UInt32 _DevicesCount;
		private CCobraNet[] _CobraNets; // COBRANETS - ARRAY_COUNT = COBRANET_COUNT
		private UInt32 _CobraNetsCount;
		/// <summary>
		/// Created with the object so SetDefaultValues can reset it in place; SetLocationNodes
		/// rewrites its node chain, and GetLocalObject and SetLocalObject compare incoming paths
		/// against it.
		/// </summary>
		private CLocationID _LocationID = new CLocationID(); // LOCATION_ID
		private CPhysicalRoom[] _PhysicalRooms; // ROOMS - ARRAY_COUNT = ROOM_COUNT
		private UInt32 _PhysicalRoomsCount;
		/// <summary>
		/// A single room kept outside PhysicalRooms. SetDefaultValues resets it with ID 1, and it
		/// is serialized as one sub-payload straight after the PhysicalRooms elements.
		/// </summary>
		private CPhysicalRoom _SystemRoom = new CPhysicalRoom(); // SYSTEM_ROOM
		private CDanteInput[] _DanteBoxes; // DANTE_BOXES - ARRAY_COUNT = DANTE_COUNT
		private UInt32 _DanteBoxesCount;
		/// <summary>
		/// Its length comes from the property setter or from the count read out of a payload;
		/// nothing in this class holds it to the figure in the trailing comment.
		/// </summary>
		private CConnectorsInUse[] _ConnectorsInUseArray; // CONNECTORS - ARRAY_COUNT = 4096
		private UInt32 _ConnectorsInUseArrayCount;
		private CDevicePoolResource[] _DevicePoolResources; // DPRS - ARRAY_COUNT = DPR_COUNT
		private UInt32 _DevicePoolResourcesCount;
		private CChannelConnector[] _AllocatedConnectors; // ALLOCATEDS - ARRAY_COUNT = 4096
		private UInt32 _AllocatedConnectorsCount;
		private CPLinkDeviceAllocation[] _PLinkDeviceAllocations; // PLINK_DEVICE_ALLOCATIONS - ARRAY_COUNT = PLINK_DEVICE_COUNT
		private UInt32 _PLinkDeviceAllocationsCount;
		private CGPIOPin[] _GPIOPins; // GPIOS - ARRAY_COUNT = GPIO_PIN_COUNT
		private UInt32 _GPIOPinsCount;
		private CKernelRoomChannel[] _KernelRoomChannels; // KERNELROOMCHANNELS - ARRAY_COUNT = KERNELROOMCHANNEL_COUNT
		private UInt32 _KernelRoomChannelsCount;
		/// <summary>
		/// A single child. SetDefaultValues gives it ID 1, and the payload places it directly after
		/// the KernelRoomChannels elements.
		/// </summary>
		private CStackSettings _StackSettingsObj = new CStackSettings(); // STACK_SETTINGS
		private CControllerAllocationObj[] _ControllerAllocationObjArray; // CONTROLLER_ALLOCATION_OBJECTS - ARRAY_COUNT = CONTROLLER_COUNT
		private UInt32 _ControllerAllocationObjArrayCount;
		private CDeviceCardPair[] _DeviceCardPairArray; // DEVICE_CARD_PAIRS - ARRAY_COUNT = DEVICE_COUNT
		private UInt32 _DeviceCardPairArrayCount;
		private CDevCard[] _DevCardArray; // OFFLINE_DEV_CARD_OBJECTS - ARRAY_COUNT = OFFLINE_DEV_CARD_COUNT
		private UInt32 _DevCardArrayCount;
		
		/// <summary>
		/// Sets every string to empty and every array to length zero before the virtual
		/// SetDefaultValues runs, so no field is null by the time that call reaches the property
		/// setters.
		/// </summary>
		public CKernel()
		{
			_Kernel._Name = string.Empty;
			_Kernel._StackName = string.Empty;
			_Kernel._SolutionName = string.Empty;
			_Kernel._Description = string.Empty;
			_Kernel._Author = string.Empty;
			_Kernel._MajorVersion = string.Empty;
			_Kernel._MinorVersion = string.Empty;

			// The count is set first and the array is sized from it, which keeps the
			// count-equals-Length rule from the start.
			_BeamFormingMicrophonesCount = 0;
			_BeamFormingMicrophones = new CBeamFormingMicrophone[_BeamFormingMicrophonesCount];

			_DevicesCount = 0;
			_Devices = new CGRDevice[_DevicesCount];

			_CobraNetsCount = 0;
			_CobraNets = new CCobraNet[_CobraNetsCount];


			_PhysicalRoomsCount = 0;
			_PhysicalRooms = new CPhysicalRoom[_PhysicalRoomsCount];


			_DanteBoxesCount = 0;
			_DanteBoxes = new CDanteInput[_DanteBoxesCount];

			_ConnectorsInUseArrayCount = 0;
			_ConnectorsInUseArray = new CConnectorsInUse[_ConnectorsInUseArrayCount];

			_DevicePoolResourcesCount = 0;
			_DevicePoolResources = new CDevicePoolResource[_DevicePoolResourcesCount];

			_AllocatedConnectorsCount = 0;
			_AllocatedConnectors = new CChannelConnector[_AllocatedConnectorsCount];

			_PLinkDeviceAllocationsCount = 0;
			_PLinkDeviceAllocations = new CPLinkDeviceAllocation[_PLinkDeviceAllocationsCount];

			_GPIOPinsCount = 0;
			_GPIOPins = new CGPIOPin[_GPIOPinsCount];

			_KernelRoomChannelsCount = 0;
			_KernelRoomChannels = new CKernelRoomChannel[_KernelRoomChannelsCount];


			_ControllerAllocationObjArrayCount = 0;
			_ControllerAllocationObjArray = new CControllerAllocationObj[_ControllerAllocationObjArrayCount];

			_DeviceCardPairArrayCount = 0;
			_DeviceCardPairArray = new CDeviceCardPair[_DeviceCardPairArrayCount];

			_DevCardArrayCount = 0;
			_DevCardArray = new CDevCard[_DevCardArrayCount];

			// Called last so the setters work on fields that already exist. With every count at
			// zero, the element loops inside it run zero times.
			SetDefaultValues();
		}
		
		/// <summary>
		/// this() first builds a default object, then SetValues replaces every scalar, array and
		/// single child with values taken from kernel. A null kernel throws NullReferenceException
		/// inside SetValues.
		/// </summary>
		public CKernel(CKernel kernel) : this()
		{
			SetValues(kernel);
		}

		/// <summary>
		/// Resets the scalars through their property setters, so each reset raises PropertyChanged
		/// while notifications are on, and replaces each collection with a new empty array. The
		/// fill loops would give element i the ID i, but with the counts set to zero their bodies
		/// never run. Raising a count here would create that many default elements, numbered 0, 1,
		/// 2 and so on.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			this.Name = "";
			this.ID = 0;
			this.StackName = "";
			this.SolutionName = "";
			this.Description = "";
			this.Author = "";
			this.MajorVersion = "";
			this.MinorVersion = "";
			this.NextPhysRoomID = 0;
			this.NextDeviceID = 0;
			this.NextKernelRoomChannelID = 0;
			this.NextPLinkDeviceID = 0;
			this.NextGPIOPinID = 0;
			this.NextDevicePoolResourceID = 0;

			// The array property setter sets the count again from the new array's Length, so both
			// values end at 0.
			_BeamFormingMicrophonesCount = 0;
			this.BeamFormingMicrophones = new CBeamFormingMicrophone[_BeamFormingMicrophonesCount];
			// The loop bound reads the new array's Length, which is 0 here, so the body is
			// skipped.
			for (int BeamFormingMicrophones_Index = 0; BeamFormingMicrophones_Index < this._BeamFormingMicrophones.Length; BeamFormingMicrophones_Index++)
			{
				this.BeamFormingMicrophones[BeamFormingMicrophones_Index] = new CBeamFormingMicrophone();
				this.BeamFormingMicrophones[BeamFormingMicrophones_Index].ID = (UInt32)BeamFormingMicrophones_Index;
			}

			_DevicesCount = 0;
			this.Devices = new CGRDevice[_DevicesCount];
			for (int Devices_Index = 0; Devices_Index < this._Devices.Length; Devices_Index++)
			{
				this.Devices[Devices_Index] = new CGRDevice();
				this.Devices[Devices_Index].ID = (UInt32)Devices_Index;
			}

			_CobraNetsCount = 0;
			this.CobraNets = new CCobraNet[_CobraNetsCount];
			for (int CobraNets_Index = 0; CobraNets_Index < this._CobraNets.Length; CobraNets_Index++)
			{
				this.CobraNets[CobraNets_Index] = new CCobraNet();
				this.CobraNets[CobraNets_Index].ID = (UInt32)CobraNets_Index;
			}

			// The three single children keep their current instances and are reset in place; only
			// the arrays are replaced.
			this.LocationID.SetDefaultValues();


			_PhysicalRoomsCount = 0;
			this.PhysicalRooms = new CPhysicalRoom[_PhysicalRoomsCount];
			for (int PhysicalRooms_Index = 0; PhysicalRooms_Index < this._PhysicalRooms.Length; PhysicalRooms_Index++)
			{
				this.PhysicalRooms[PhysicalRooms_Index] = new CPhysicalRoom();
				this.PhysicalRooms[PhysicalRooms_Index].ID = (UInt32)PhysicalRooms_Index;
			}

			this.SystemRoom.SetDefaultValues();
			// ID is assigned after the child's SetDefaultValues so that reset cannot overwrite it.
			// StackSettingsObj below follows the same order.
			this.SystemRoom.ID = 1;

			_DanteBoxesCount = 0;
			this.DanteBoxes = new CDanteInput[_DanteBoxesCount];
			for (int DanteBoxes_Index = 0; DanteBoxes_Index < this._DanteBoxes.Length; DanteBoxes_Index++)
			{
				this.DanteBoxes[DanteBoxes_Index] = new CDanteInput();
				this.DanteBoxes[DanteBoxes_Index].ID = (UInt32)DanteBoxes_Index;
			}

			_ConnectorsInUseArrayCount = 0;
			this.ConnectorsInUseArray = new CConnectorsInUse[_ConnectorsInUseArrayCount];
			for (int ConnectorsInUseArray_Index = 0; ConnectorsInUseArray_Index < this._ConnectorsInUseArray.Length; ConnectorsInUseArray_Index++)
			{
				this.ConnectorsInUseArray[ConnectorsInUseArray_Index] = new CConnectorsInUse();
				this.ConnectorsInUseArray[ConnectorsInUseArray_Index].ID = (UInt32)ConnectorsInUseArray_Index;
			}

			_DevicePoolResourcesCount = 0;
			this.DevicePoolResources = new CDevicePoolResource[_DevicePoolResourcesCount];
			for (int DevicePoolResources_Index = 0; DevicePoolResources_Index < this._DevicePoolResources.Length; DevicePoolResources_Index++)
			{
				this.DevicePoolResources[DevicePoolResources_Index] = new CDevicePoolResource();
				this.DevicePoolResources[DevicePoolResources_Index].ID = (UInt32)DevicePoolResources_Index;
			}

			_AllocatedConnectorsCount = 0;
			this.AllocatedConnectors = new CChannelConnector[_AllocatedConnectorsCount];
			for (int AllocatedConnectors_Index = 0; AllocatedConnectors_Index < this._AllocatedConnectors.Length; AllocatedConnectors_Index++)
			{
				this.AllocatedConnectors[AllocatedConnectors_Index] = new CChannelConnector();
				this.AllocatedConnectors[AllocatedConnectors_Index].ID = (UInt32)AllocatedConnectors_Index;
			}

			_PLinkDeviceAllocationsCount = 0;
			this.PLinkDeviceAllocations = new CPLinkDeviceAllocation[_PLinkDeviceAllocationsCount];
			for (int PLinkDeviceAllocations_Index = 0; PLinkDeviceAllocations_Index < this._PLinkDeviceAllocations.Length; PLinkDeviceAllocations_Index++)
			{
				this.PLinkDeviceAllocations[PLinkDeviceAllocations_Index] = new CPLinkDeviceAllocation();
				this.PLinkDeviceAllocations[PLinkDeviceAllocations_Index].ID = (UInt32)PLinkDeviceAllocations_Index;
			}

			_GPIOPinsCount = 0;
			this.GPIOPins = new CGPIOPin[_GPIOPinsCount];
			for (int GPIOPins_Index = 0; GPIOPins_Index < this._GPIOPins.Length; GPIOPins_Index++)
			{
				this.GPIOPins[GPIOPins_Index] = new CGPIOPin();
				this.GPIOPins[GPIOPins_Index].ID = (UInt32)GPIOPins_Index;
			}

			_KernelRoomChannelsCount = 0;
			this.KernelRoomChannels = new CKernelRoomChannel[_KernelRoomChannelsCount];
			for (int KernelRoomChannels_Index = 0; KernelRoomChannels_Index < this._KernelRoomChannels.Length; KernelRoomChannels_Index++)
			{
				this.KernelRoomChannels[KernelRoomChannels_Index] = new CKernelRoomChannel();
				this.KernelRoomChannels[KernelRoomChannels_Index].ID = (UInt32)KernelRoomChannels_Index;
			}

			this.StackSettingsObj.SetDefaultValues();
			this.StackSettingsObj.ID = 1;


			_ControllerAllocationObjArrayCount = 0;
			this.ControllerAllocationObjArray = new CControllerAllocationObj[_ControllerAllocationObjArrayCount];
			for (int ControllerAllocationObjArray_Index = 0; ControllerAllocationObjArray_Index < this._ControllerAllocationObjArray.Length; ControllerAllocationObjArray_Index++)
			{
				this.ControllerAllocationObjArray[ControllerAllocationObjArray_Index] = new CControllerAllocationObj();
				this.ControllerAllocationObjArray[ControllerAllocationObjArray_Index].ID = (UInt32)ControllerAllocationObjArray_Index;
			}

			_DeviceCardPairArrayCount = 0;
			this.DeviceCardPairArray = new CDeviceCardPair[_DeviceCardPairArrayCount];
			// Unlike the other fill loops, this one gives no ID to the elements it creates.
			for (int DeviceCardPairArray_Index = 0; DeviceCardPairArray_Index < this._DeviceCardPairArray.Length; DeviceCardPairArray_Index++)
			{
				this.DeviceCardPairArray[DeviceCardPairArray_Index] = new CDeviceCardPair();
			}

			_DevCardArrayCount = 0;
			this.DevCardArray = new CDevCard[_DevCardArrayCount];
			for (int DevCardArray_Index = 0; DevCardArray_Index < this._DevCardArray.Length; DevCardArray_Index++)
			{
				this.DevCardArray[DevCardArray_Index] = new CDevCard();
				this.DevCardArray[DevCardArray_Index].ID = (UInt32)DevCardArray_Index;
			}
		}

		/// <summary>
		/// Copies every scalar through the validating setters, so a value the setter rejects leaves
		/// this object's own value in place. Each array is rebuilt at the source's length, with one
		/// copy-constructed element per slot, and the single children are replaced with
		/// copy-constructed instances. Because the arrays are new, later changes to the slots of
		/// kernel's arrays do not show up here. How deep each element copy goes depends on the
		/// element types' copy constructors.
		/// </summary>
		public void SetValues(CKernel kernel)
		{
			this.Name = kernel.Name;
			this.ID = kernel.ID;
			this.StackName = kernel.StackName;
			this.SolutionName = kernel.SolutionName;
			this.Description = kernel.Description;
			this.Author = kernel.Author;
			this.MajorVersion = kernel.MajorVersion;
			this.MinorVersion = kernel.MinorVersion;
			this.NextPhysRoomID = kernel.NextPhysRoomID;
			this.NextDeviceID = kernel.NextDeviceID;
			this.NextKernelRoomChannelID = kernel.NextKernelRoomChannelID;
			this.NextPLinkDeviceID = kernel.NextPLinkDeviceID;
			this.NextGPIOPinID = kernel.NextGPIOPinID;
			this.NextDevicePoolResourceID = kernel.NextDevicePoolResourceID;
			// Assigning through the property also sets the count field to the source array's
			// length before any slot is filled.
			this.BeamFormingMicrophones = new CBeamFormingMicrophone[kernel.BeamFormingMicrophones.Length];
			for (int BeamFormingMicrophones_Index = 0; BeamFormingMicrophones_Index < this._BeamFormingMicrophones.Length; BeamFormingMicrophones_Index++)
			{
				this.BeamFormingMicrophones[BeamFormingMicrophones_Index] = new CBeamFormingMicrophone(kernel.BeamFormingMicrophones[BeamFormingMicrophones_Index]);
	
			}
			this.Devices = new CGRDevice[kernel.Devices.Length];
			for (int Devices_Index = 0; Devices_Index < this._Devices.Length; Devices_Index++)
			{
				this.Devices[Devices_Index] = new CGRDevice(kernel.Devices[Devices_Index]);
	
			}
			this.CobraNets = new CCobraNet[kernel.CobraNets.Length];
			for (int CobraNets_Index = 0; CobraNets_Index < this._CobraNets.Length; CobraNets_Index++)
			{
				this.CobraNets[CobraNets_Index] = new CCobraNet(kernel.CobraNets[CobraNets_Index]);
	
			}
			// A new instance replaces the old one, so a reference obtained earlier from the
			// LocationID getter no longer belongs to this kernel.
			this.LocationID = new CLocationID(kernel.LocationID);
			this.PhysicalRooms = new CPhysicalRoom[kernel.PhysicalRooms.Length];
			for (int PhysicalRooms_Index = 0; PhysicalRooms_Index < this._PhysicalRooms.Length; PhysicalRooms_Index++)
			{
				this.PhysicalRooms[PhysicalRooms_Index] = new CPhysicalRoom(kernel.PhysicalRooms[PhysicalRooms_Index]);
	
			}
			// SystemRoom is replaced the same way. SetDefaultValues, by contrast, resets these
			// children in place.
			this.SystemRoom = new CPhysicalRoom(kernel.SystemRoom);

			this.DanteBoxes = new CDanteInput[kernel.DanteBoxes.Length];
			for (int DanteBoxes_Index = 0; DanteBoxes_Index < this._DanteBoxes.Length; DanteBoxes_Index++)
			{
				this.DanteBoxes[DanteBoxes_Index] = new CDanteInput(kernel.DanteBoxes[DanteBoxes_Index]);
	
			}
			this.ConnectorsInUseArray = new CConnectorsInUse[kernel.ConnectorsInUseArray.Length];
			for (int ConnectorsInUseArray_Index = 0; ConnectorsInUseArray_Index < this._ConnectorsInUseArray.Length; ConnectorsInUseArray_Index++)
			{
				this.ConnectorsInUseArray[ConnectorsInUseArray_Index] = new CConnectorsInUse(kernel.ConnectorsInUseArray[ConnectorsInUseArray_Index]);
	
			}
			this.DevicePoolResources = new CDevicePoolResource[kernel.DevicePoolResources.Length];
			for (int DevicePoolResources_Index = 0; DevicePoolResources_Index < this._DevicePoolResources.Length; DevicePoolResources_Index++)
			{
				this.DevicePoolResources[DevicePoolResources_Index] = new CDevicePoolResource(kernel.DevicePoolResources[DevicePoolResources_Index]);
	
			}
			this.AllocatedConnectors = new CChannelConnector[kernel.AllocatedConnectors.Length];
			for (int AllocatedConnectors_Index = 0; AllocatedConnectors_Index < this._AllocatedConnectors.Length; AllocatedConnectors_Index++)
			{
				this.AllocatedConnectors[AllocatedConnectors_Index] = new CChannelConnector(kernel.AllocatedConnectors[AllocatedConnectors_Index]);
	
			}
			this.PLinkDeviceAllocations = new CPLinkDeviceAllocation[kernel.PLinkDeviceAllocations.Length];
			for (int PLinkDeviceAllocations_Index = 0; PLinkDeviceAllocations_Index < this._PLinkDeviceAllocations.Length; PLinkDeviceAllocations_Index++)
			{
				this.PLinkDeviceAllocations[PLinkDeviceAllocations_Index] = new CPLinkDeviceAllocation(kernel.PLinkDeviceAllocations[PLinkDeviceAllocations_Index]);
	
			}
			this.GPIOPins = new CGPIOPin[kernel.GPIOPins.Length];
			for (int GPIOPins_Index = 0; GPIOPins_Index < this._GPIOPins.Length; GPIOPins_Index++)
			{
				this.GPIOPins[GPIOPins_Index] = new CGPIOPin(kernel.GPIOPins[GPIOPins_Index]);
	
			}
			this.KernelRoomChannels = new CKernelRoomChannel[kernel.KernelRoomChannels.Length];
			for (int KernelRoomChannels_Index = 0; KernelRoomChannels_Index < this._KernelRoomChannels.Length; KernelRoomChannels_Index++)
			{
				this.KernelRoomChannels[KernelRoomChannels_Index] = new CKernelRoomChannel(kernel.KernelRoomChannels[KernelRoomChannels_Index]);
	
			}
			this.StackSettingsObj = new CStackSettings(kernel.StackSettingsObj);
			this.ControllerAllocationObjArray = new CControllerAllocationObj[kernel.ControllerAllocationObjArray.Length];
			for (int ControllerAllocationObjArray_Index = 0; ControllerAllocationObjArray_Index < this._ControllerAllocationObjArray.Length; ControllerAllocationObjArray_Index++)
			{
				this.ControllerAllocationObjArray[ControllerAllocationObjArray_Index] = new CControllerAllocationObj(kernel.ControllerAllocationObjArray[ControllerAllocationObjArray_Index]);
	
			}
			this.DeviceCardPairArray = new CDeviceCardPair[kernel.DeviceCardPairArray.Length];
			for (int DeviceCardPairArray_Index = 0; DeviceCardPairArray_Index < this._DeviceCardPairArray.Length; DeviceCardPairArray_Index++)
			{
				this.DeviceCardPairArray[DeviceCardPairArray_Index] = new CDeviceCardPair(kernel.DeviceCardPairArray[DeviceCardPairArray_Index]);
	
			}
			this.DevCardArray = new CDevCard[kernel.DevCardArray.Length];
			for (int DevCardArray_Index = 0; DevCardArray_Index < this._DevCardArray.Length; DevCardArray_Index++)
			{
				this.DevCardArray[DevCardArray_Index] = new CDevCard(kernel.DevCardArray[DevCardArray_Index]);
	
			}
		}

		/// <summary>
		/// The finalizer's body is empty; because it is declared, the runtime still queues each
		/// instance for finalization before reclaiming its memory.
		/// </summary>
		~CKernel()
		{

		}


		#region Fields
		/// <summary>
		/// The setter accepts a value only when IsValidName passes, that is when it is non-null and
		/// at most Name_Max (256) characters long. Only then does it store the value and raise
		/// PropertyChanged. A rejected value is dropped without an error and the old name stays, so
		/// a 300-character name leaves Name unchanged.
		/// </summary>
		public string Name // NAME
		{
			get { return _Kernel._Name; }
			set 				{
				string candidate = value;

				if (IsValidName(candidate))
				{
						_Kernel._Name = candidate;
						OnPropertyChanged("Name");
					}
			}
		}
		
		/// <summary>
		/// Values above 4294967000 are clamped down to that maximum before validation. So
		/// 4294967295 is stored as 4294967000 rather than being rejected, and PropertyChanged still
		/// fires.
		/// </summary>
		public UInt32 ID // ID
		{
			get { return _Kernel._ID; }
			set 				{
				UInt32 candidate = value;
				if (candidate > 4294967000)
					candidate = 4294967000;
				if (candidate < 0)
					candidate = 0;
				if (IsValidID(candidate))
				{
						_Kernel._ID = candidate;
						OnPropertyChanged("ID");
					}
			}
		}
		
		/// <summary>
		/// Accepts up to StackName_Max (16) characters. A 17-character name fails IsValidStackName
		/// and is ignored without notice.
		/// </summary>
		public string StackName // STACK_NAME
		{
			get { return _Kernel._StackName; }
			set 				{
				string candidate = value;

				if (IsValidStackName(candidate))
				{
						_Kernel._StackName = candidate;
						OnPropertyChanged("StackName");
					}
			}
		}
		
		/// <summary>
		/// Accepts up to SolutionName_Max (32) characters; longer or null values are dropped and
		/// the old value is kept.
		/// </summary>
		public string SolutionName // SOLUTION_NAME
		{
			get { return _Kernel._SolutionName; }
			set 				{
				string candidate = value;

				if (IsValidSolutionName(candidate))
				{
						_Kernel._SolutionName = candidate;
						OnPropertyChanged("SolutionName");
					}
			}
		}
		
		/// <summary>
		/// Accepts up to Description_Max (180) characters; longer or null values are dropped and
		/// the old value is kept.
		/// </summary>
		public string Description // DESCRIPTION
		{
			get { return _Kernel._Description; }
			set 				{
				string candidate = value;

				if (IsValidDescription(candidate))
				{
						_Kernel._Description = candidate;
						OnPropertyChanged("Description");
					}
			}
		}
		
		/// <summary>
		/// Accepts up to Author_Max (32) characters; longer or null values are dropped and the old
		/// value is kept.
		/// </summary>
		public string Author // AUTHOR
		{
			get { return _Kernel._Author; }
			set 				{
				string candidate = value;

				if (IsValidAuthor(candidate))
				{
						_Kernel._Author = candidate;
						OnPropertyChanged("Author");
					}
			}
		}
		
		/// <summary>
		/// Stored as text, not as a number, up to MajorVersion_Max (10) characters; nothing here
		/// checks that the text holds digits.
		/// </summary>
		public string MajorVersion // MAJOR_VERSION
		{
			get { return _Kernel._MajorVersion; }
			set 				{
				string candidate = value;

				if (IsValidMajorVersion(candidate))
				{
						_Kernel._MajorVersion = candidate;
						OnPropertyChanged("MajorVersion");
					}
			}
		}
		
		/// <summary>
		/// Same rules as MajorVersion: free text of at most 10 characters, with null refused.
		/// </summary>
		public string MinorVersion // MINOR_VERSION
		{
			get { return _Kernel._MinorVersion; }
			set 				{
				string candidate = value;

				if (IsValidMinorVersion(candidate))
				{
						_Kernel._MinorVersion = candidate;
						OnPropertyChanged("MinorVersion");
					}
			}
		}
		
		/// <summary>
		/// Takes the same clamp-then-validate path as ID, bounded by NextPhysRoomID_Max. Nothing in
		/// this class advances the counter when a room is added; callers set it. It is the first of
		/// the six 4-byte counters in the payload.
		/// </summary>
		public UInt32 NextPhysRoomID // NEXT_PHYS_ROOM_ID
		{
			get { return _Kernel._NextPhysRoomID; }
			set 				{
				UInt32 candidate = value;
				if (candidate > 4294967000)
					candidate = 4294967000;
				if (candidate < 0)
					candidate = 0;
				if (IsValidNextPhysRoomID(candidate))
				{
						_Kernel._NextPhysRoomID = candidate;
						OnPropertyChanged("NextPhysRoomID");
					}
			}
		}
		
		/// <summary>
		/// Clamped and validated like NextPhysRoomID; it is the second of the six 4-byte counters
		/// in the payload.
		/// </summary>
		public UInt32 NextDeviceID // NEXT_DEVICE_ID
		{
			get { return _Kernel._NextDeviceID; }
			set 				{
				UInt32 candidate = value;
				if (candidate > 4294967000)
					candidate = 4294967000;
				if (candidate < 0)
					candidate = 0;
				if (IsValidNextDeviceID(candidate))
				{
						_Kernel._NextDeviceID = candidate;
						OnPropertyChanged("NextDeviceID");
					}
			}
		}
		
		/// <summary>
		/// Clamped and validated like NextPhysRoomID; it is the third of the six 4-byte counters in
		/// the payload.
		/// </summary>
		public UInt32 NextKernelRoomChannelID // NEXT_KERNELROOMCHANNEL_ID
		{
			get { return _Kernel._NextKernelRoomChannelID; }
			set 				{
				UInt32 candidate = value;
				if (candidate > 4294967000)
					candidate = 4294967000;
				if (candidate < 0)
					candidate = 0;
				if (IsValidNextKernelRoomChannelID(candidate))
				{
						_Kernel._NextKernelRoomChannelID = candidate;
						OnPropertyChanged("NextKernelRoomChannelID");
					}
			}
		}
		
		/// <summary>
		/// Clamped and validated like NextPhysRoomID; it is the fourth of the six 4-byte counters
		/// in the payload.
		/// </summary>
		public UInt32 NextPLinkDeviceID // NEXT_PLINK_DEVICE_ID
		{
			get { return _Kernel._NextPLinkDeviceID; }
			set 				{
				UInt32 candidate = value;
				if (candidate > 4294967000)
					candidate = 4294967000;
				if (candidate < 0)
					candidate = 0;
				if (IsValidNextPLinkDeviceID(candidate))
				{
						_Kernel._NextPLinkDeviceID = candidate;
						OnPropertyChanged("NextPLinkDeviceID");
					}
			}
		}
		
		/// <summary>
		/// Clamped and validated like NextPhysRoomID; it is the fifth of the six 4-byte counters in
		/// the payload.
		/// </summary>
		public UInt32 NextGPIOPinID // NEXT_GPIO_PIN_ID
		{
			get { return _Kernel._NextGPIOPinID; }
			set 				{
				UInt32 candidate = value;
				if (candidate > 4294967000)
					candidate = 4294967000;
				if (candidate < 0)
					candidate = 0;
				if (IsValidNextGPIOPinID(candidate))
				{
						_Kernel._NextGPIOPinID = candidate;
						OnPropertyChanged("NextGPIOPinID");
					}
			}
		}
		
		/// <summary>
		/// Clamped and validated like NextPhysRoomID; it is the last of the six counters, written
		/// just before the first array count.
		/// </summary>
		public UInt32 NextDevicePoolResourceID // NEXT_DEVICE_POOL_RESOURCE_ID
		{
			get { return _Kernel._NextDevicePoolResourceID; }
			set 				{
				UInt32 candidate = value;
				if (candidate > 4294967000)
					candidate = 4294967000;
				if (candidate < 0)
					candidate = 0;
				if (IsValidNextDevicePoolResourceID(candidate))
				{
						_Kernel._NextDevicePoolResourceID = candidate;
						OnPropertyChanged("NextDevicePoolResourceID");
					}
			}
		}
		
		/// <summary>
		/// The setter stores the caller's array itself, not a copy, and sets the count from its
		/// Length, with no notification. Passing null throws NullReferenceException on value.Length
		/// after the field has already been set to null.
		/// </summary>
		public CBeamFormingMicrophone[] BeamFormingMicrophones // BEAMFORMINGMICS - ARRAY_COUNT = BEAMFORMING_COUNT
		{
			get { return _BeamFormingMicrophones; }
			set 				{
					_BeamFormingMicrophones = value;
					_BeamFormingMicrophonesCount = (UInt32)value.Length;
			}
		}
		
		/// <summary>
		/// Same contract as BeamFormingMicrophones: the array is shared with the caller and the
		/// count follows its Length.
		/// </summary>
		public CGRDevice[] Devices // DEVICES - ARRAY_COUNT = DEVICE_COUNT
		{
			get { return _Devices; }
			set 				{
					_Devices = value;
					_DevicesCount = (UInt32)value.Length;
			}
		}
		
		/// <summary>
		/// Same contract as the other array properties: the array is shared with the caller and the
		/// count is updated from its Length.
		/// </summary>
		public CCobraNet[] CobraNets // COBRANETS - ARRAY_COUNT = COBRANET_COUNT
		{
			get { return _CobraNets; }
			set 				{
					_CobraNets = value;
					_CobraNetsCount = (UInt32)value.Length;
			}
		}
		
		/// <summary>
		/// A plain getter and setter with no validation and no PropertyChanged; any instance, null
		/// included, is accepted.
		/// </summary>
		public CLocationID LocationID // LOCATION_ID
		{
			get { return _LocationID; }
			set { _LocationID = value; }
		}
		
		/// <summary>
		/// Same contract as the other array properties: the array is shared with the caller and the
		/// count is updated from its Length.
		/// </summary>
		public CPhysicalRoom[] PhysicalRooms // ROOMS - ARRAY_COUNT = ROOM_COUNT
		{
			get { return _PhysicalRooms; }
			set 				{
					_PhysicalRooms = value;
					_PhysicalRoomsCount = (UInt32)value.Length;
			}
		}
		
		/// <summary>
		/// A plain getter and setter with no validation and no PropertyChanged; SetValues uses it
		/// to install a copied room.
		/// </summary>
		public CPhysicalRoom SystemRoom // SYSTEM_ROOM
		{
			get { return _SystemRoom; }
			set { _SystemRoom = value; }
		}
		
		/// <summary>
		/// Same contract as the other array properties: the array is shared with the caller and the
		/// count is updated from its Length.
		/// </summary>
		public CDanteInput[] DanteBoxes // DANTE_BOXES - ARRAY_COUNT = DANTE_COUNT
		{
			get { return _DanteBoxes; }
			set 				{
					_DanteBoxes = value;
					_DanteBoxesCount = (UInt32)value.Length;
			}
		}
		
		/// <summary>
		/// Same contract as the other array properties: the array is shared with the caller and the
		/// count is updated from its Length.
		/// </summary>
		public CConnectorsInUse[] ConnectorsInUseArray // CONNECTORS - ARRAY_COUNT = 4096
		{
			get { return _ConnectorsInUseArray; }
			set 				{
					_ConnectorsInUseArray = value;
					_ConnectorsInUseArrayCount = (UInt32)value.Length;
			}
		}
		
		/// <summary>
		/// Same contract as the other array properties: the array is shared with the caller and the
		/// count is updated from its Length.
		/// </summary>
		public CDevicePoolResource[] DevicePoolResources // DPRS - ARRAY_COUNT = DPR_COUNT
		{
			get { return _DevicePoolResources; }
			set 				{
					_DevicePoolResources = value;
					_DevicePoolResourcesCount = (UInt32)value.Length;
			}
		}
		
		/// <summary>
		/// Same contract as the other array properties: the array is shared with the caller and the
		/// count is updated from its Length.
		/// </summary>
		public CChannelConnector[] AllocatedConnectors // ALLOCATEDS - ARRAY_COUNT = 4096
		{
			get { return _AllocatedConnectors; }
			set 				{
					_AllocatedConnectors = value;
					_AllocatedConnectorsCount = (UInt32)value.Length;
			}
		}
		
		/// <summary>
		/// Same contract as the other array properties: the array is shared with the caller and the
		/// count is updated from its Length.
		/// </summary>
		public CPLinkDeviceAllocation[] PLinkDeviceAllocations // PLINK_DEVICE_ALLOCATIONS - ARRAY_COUNT = PLINK_DEVICE_COUNT
		{
			get { return _PLinkDeviceAllocations; }
			set 				{
					_PLinkDeviceAllocations = value;
					_PLinkDeviceAllocationsCount = (UInt32)value.Length;
			}
		}
		
		/// <summary>
		/// Same contract as the other array properties: the array is shared with the caller and the
		/// count is updated from its Length.
		/// </summary>
		public CGPIOPin[] GPIOPins // GPIOS - ARRAY_COUNT = GPIO_PIN_COUNT
		{
			get { return _GPIOPins; }
			set 				{
					_GPIOPins = value;
					_GPIOPinsCount = (UInt32)value.Length;
			}
		}
		
		/// <summary>
		/// Same contract as the other array properties: the array is shared with the caller and the
		/// count is updated from its Length.
		/// </summary>
		public CKernelRoomChannel[] KernelRoomChannels // KERNELROOMCHANNELS - ARRAY_COUNT = KERNELROOMCHANNEL_COUNT
		{
			get { return _KernelRoomChannels; }
			set 				{
					_KernelRoomChannels = value;
					_KernelRoomChannelsCount = (UInt32)value.Length;
			}
		}
		
		/// <summary>
		/// A plain getter and setter with no validation and no PropertyChanged; SetValues uses it
		/// to install a copied instance.
		/// </summary>
		public CStackSettings StackSettingsObj // STACK_SETTINGS
		{
			get { return _StackSettingsObj; }
			set { _StackSettingsObj = value; }
		}
		
		/// <summary>
		/// Same contract as the other array properties: the array is shared with the caller and the
		/// count is updated from its Length.
		/// </summary>
		public CControllerAllocationObj[] ControllerAllocationObjArray // CONTROLLER_ALLOCATION_OBJECTS - ARRAY_COUNT = CONTROLLER_COUNT
		{
			get { return _ControllerAllocationObjArray; }
			set 				{
					_ControllerAllocationObjArray = value;
					_ControllerAllocationObjArrayCount = (UInt32)value.Length;
			}
		}
		
		/// <summary>
		/// Same contract as the other array properties: the array is shared with the caller and the
		/// count is updated from its Length.
		/// </summary>
		public CDeviceCardPair[] DeviceCardPairArray // DEVICE_CARD_PAIRS - ARRAY_COUNT = DEVICE_COUNT
		{
			get { return _DeviceCardPairArray; }
			set 				{
					_DeviceCardPairArray = value;
					_DeviceCardPairArrayCount = (UInt32)value.Length;
			}
		}
		
		/// <summary>
		/// Same contract as the other array properties: the array is shared with the caller and the
		/// count is updated from its Length.
		/// </summary>
		public CDevCard[] DevCardArray // OFFLINE_DEV_CARD_OBJECTS - ARRAY_COUNT = OFFLINE_DEV_CARD_COUNT
		{
			get { return _DevCardArray; }
			set 				{
					_DevCardArray = value;
					_DevCardArrayCount = (UInt32)value.Length;
			}
		}
		#endregion
		
		#region Constants
		
		
		// Value Constants
		public static UInt32 Name_Max
		{
			get
			{
				// The longest Name that IsValidName accepts, counted in .NET characters. The UTF-8
				// bytes written to the payload can be more than this figure.
				return 256;
			}
		}
		public static UInt32 Name_Min
		{
			get
			{
				// IsValidName does not read this; it checks only for null and the upper bound, so
				// an empty name is accepted.
				return 0;
			}
		}
		public static UInt32 Name_Default
		{
			get
			{
				return 1;
			}
		}
		public static UInt32 Name_Increment
		{
			get
			{
				return 1;
			}
		}
		// precision == number of digits after the decimal
		public static byte Name_Precision
		{
			get
			{
				return 1;
			}
		}
		public static bool Name_ReadOnly
		{
			get
			{
				return false;
			}
		}
		public static UInt32 Name_ArrayCount
		{
			get
			{
				return 0;
			}
		}
		public static string Name_Description
		{
			get
			{
				return "Name is the user defined name that will be given to an object.";
			}
		}
		public static UInt32 Name_PropertyID
		{
			get
			{
				// Matches case 0 in GetValue and SetValue, which select Name by this number.
				return 0;
			}
		}

		public static UInt32 ID_Max
		{
			get
			{
				// The upper bound for both the ID setter's clamp and IsValidID. It is 295 below
				// UInt32.MaxValue (4294967295), so the top 295 values are clamped down to it.
				return 4294967000;
			}
		}
		public static UInt32 ID_Min
		{
			get
			{
				return 0;
			}
		}
		public static UInt32 ID_Default
		{
			get
			{
				return 0;
			}
		}
		public static UInt32 ID_Increment
		{
			get
			{
				// IsValidID requires id % ID_Increment to be 0; with a step of 1, every value in
				// range passes this test.
				return 1;
			}
		}
		// precision == number of digits after the decimal
		public static byte ID_Precision
		{
			get
			{
				return 1;
			}
		}
		public static bool ID_ReadOnly
		{
			get
			{
				return false;
			}
		}
		public static UInt32 ID_ArrayCount
		{
			get
			{
				return 0;
			}
		}
		public static string ID_Description
		{
			get
			{
				return "ID is a value that will uniquely identify an object.";
			}
		}
		public static UInt32 ID_PropertyID
		{
			get
			{
				// Matches case 154 in GetValue and SetValue.
				return 154;
			}
		}

		public static UInt32 StackName_Max
		{
			get
			{
				// The longest StackName that IsValidStackName accepts, in characters.
				return 16;
			}
		}
		public static UInt32 StackName_Min
		{
			get
			{
				return 0;
			}
		}
		public static UInt32 StackName_Default
		{
			get
			{
				return 1;
			}
		}
		public static UInt32 StackName_Increment
		{
			get
			{
				return 1;
			}
		}
		// precision == number of digits after the decimal
		public static byte StackName_Precision
		{
			get
			{
				return 1;
			}
		}
		public static bool StackName_ReadOnly
		{
			get
			{
				return false;
			}
		}
		public static UInt32 StackName_ArrayCount
		{
			get
			{
				return 0;
			}
		}
		public static string StackName_Description
		{
			get
			{
				return "Stack Name";
			}
		}
		public static UInt32 StackName_PropertyID
		{
			get
			{
				// Selects StackName in the GetValue and SetValue switches.
				return 65765;
			}
		}

		public static UInt32 SolutionName_Max
		{
			get
			{
				// The longest SolutionName that IsValidSolutionName accepts, in characters.
				return 32;
			}
		}
		public static UInt32 SolutionName_Min
		{
			get
			{
				return 0;
			}
		}
		public static UInt32 SolutionName_Default
		{
			get
			{
				return 1;
			}
		}
		public static UInt32 SolutionName_Increment
		{
			get
			{
				return 1;
			}
		}
		// precision == number of digits after the decimal
		public static byte SolutionName_Precision
		{
			get
			{
				return 1;
			}
		}
		public static bool SolutionName_ReadOnly
		{
			get
			{
				return false;
			}
		}
		public static UInt32 SolutionName_ArrayCount
		{
			get
			{
				return 0;
			}
		}
		public static string SolutionName_Description
		{
			get
			{
				return "Name in solution info";
			}
		}
		public static UInt32 SolutionName_PropertyID
		{
			get
			{
				// Selects SolutionName in the GetValue and SetValue switches.
				return 65766;
			}
		}

		public static UInt32 Description_Max
		{
			get
			{
				// The longest Description that IsValidDescription accepts, in characters.
				return 180;
			}
		}
		public static UInt32 Description_Min
		{
			get
			{
				return 0;
			}
		}
		public static UInt32 Description_Default
		{
			get
			{
				return 1;
			}
		}
		public static UInt32 Description_Increment
		{
			get
			{
				return 1;
			}
		}
		// precision == number of digits after the decimal
		public static byte Description_Precision
		{
			get
			{
				return 1;
			}
		}
		public static bool Description_ReadOnly
		{
			get
			{
				return false;
			}
		}
		public static UInt32 Description_ArrayCount
		{
			get
			{
				return 0;
			}
		}
		public static string Description_Description
		{
			get
			{
				return "Solution Description";
			}
		}
		public static UInt32 Description_PropertyID
		{
			get
			{
				// Selects Description in the GetValue and SetValue switches.
				return 65767;
			}
		}

		public static UInt32 Author_Max
		{
			get
			{
				// The longest Author that IsValidAuthor accepts, in characters.
				return 32;
			}
		}
		public static UInt32 Author_Min
		{
			get
			{
				return 0;
			}
		}
		public static UInt32 Author_Default
		{
			get
			{
				return 1;
			}
		}
		public static UInt32 Author_Increment
		{
			get
			{
				return 1;
			}
		}
		// precision == number of digits after the decimal
		public static byte Author_Precision
		{
			get
			{
				return 1;
			}
		}
		public static bool Author_ReadOnly
		{
			get
			{
				return false;
			}
		}
		public static UInt32 Author_ArrayCount
		{
			get
			{
				return 0;
			}
		}
		public static string Author_Description
		{
			get
			{
				return "Solution author";
			}
		}
		public static UInt32 Author_PropertyID
		{
			get
			{
				// Selects Author in the GetValue and SetValue switches.
				return 65768;
			}
		}

		public static UInt32 MajorVersion_Max
		{
			get
			{
				// The longest MajorVersion text that IsValidMajorVersion accepts, in characters.
				return 10;
			}
		}
		public static UInt32 MajorVersion_Min
		{
			get
			{
				return 0;
			}
		}
		public static UInt32 MajorVersion_Default
		{
			get
			{
				return 1;
			}
		}
		public static UInt32 MajorVersion_Increment
		{
			get
			{
				return 1;
			}
		}
		// precision == number of digits after the decimal
		public static byte MajorVersion_Precision
		{
			get
			{
				return 1;
			}
		}
		public static bool MajorVersion_ReadOnly
		{
			get
			{
				return false;
			}
		}
		public static UInt32 MajorVersion_ArrayCount
		{
			get
			{
				return 0;
			}
		}
		public static string MajorVersion_Description
		{
			get
			{
				// Returns the same text as Name_Description.
				return "Name is the user defined name that will be given to an object.";
			}
		}
		public static UInt32 MajorVersion_PropertyID
		{
			get
			{
				// Selects MajorVersion in the GetValue and SetValue switches.
				return 65769;
			}
		}

		public static UInt32 MinorVersion_Max
		{
			get
			{
				// The longest MinorVersion text that IsValidMinorVersion accepts, in characters.
				return 10;
			}
		}
		public static UInt32 MinorVersion_Min
		{
			get
			{
				return 0;
			}
		}
		public static UInt32 MinorVersion_Default
		{
			get
			{
				return 1;
			}
		}
		public static UInt32 MinorVersion_Increment
		{
			get
			{
				return 1;
			}
		}
		// precision == number of digits after the decimal
		public static byte MinorVersion_Precision
		{
			get
			{
				return 1;
			}
		}
		public static bool MinorVersion_ReadOnly
		{
			get
			{
				return false;
			}
		}
		public static UInt32 MinorVersion_ArrayCount
		{
			get
			{
				return 0;
			}
		}
		public static string MinorVersion_Description
		{
			get
			{
				return "Name is the user defined name that will be given to an object.";
			}
		}
		public static UInt32 MinorVersion_PropertyID
		{
			get
			{
				// Selects MinorVersion in the GetValue and SetValue switches.
				return 65770;
			}
		}

		public static UInt32 NextPhysRoomID_Max
		{
			get
			{
				// The same ceiling as ID_Max; the NextPhysRoomID setter clamps to it.
				return 4294967000;
			}
		}
		public static UInt32 NextPhysRoomID_Min
		{
			get
			{
				return 0;
			}
		}
		public static UInt32 NextPhysRoomID_Default
		{
			get
			{
				return 0;
			}
		}
		public static UInt32 NextPhysRoomID_Increment
		{
			get
			{
				return 1;
			}
		}
		// precision == number of digits after the decimal
		public static byte NextPhysRoomID_Precision
		{
			get
			{
				return 1;
			}
		}
		public static bool NextPhysRoomID_ReadOnly
		{
			get
			{
				return false;
			}
		}
		public static UInt32 NextPhysRoomID_ArrayCount
		{
			get
			{
				return 0;
			}
		}
		public static string NextPhysRoomID_Description
		{
			get
			{
				return "next phys room ID";
			}
		}
		public static UInt32 NextPhysRoomID_PropertyID
		{
			get
			{
				// Selects NextPhysRoomID in the GetValue and SetValue switches.
				return 65771;
			}
		}

		public static UInt32 NextDeviceID_Max
		{
			get
			{
				return 4294967000;
			}
		}
		public static UInt32 NextDeviceID_Min
		{
			get
			{
				return 0;
			}
		}
		public static UInt32 NextDeviceID_Default
		{
			get
			{
				return 0;
			}
		}
		public static UInt32 NextDeviceID_Increment
		{
			get
			{
				return 1;
			}
		}
		// precision == number of digits after the decimal
		public static byte NextDeviceID_Precision
		{
			get
			{
				return 1;
			}
		}
		public static bool NextDeviceID_ReadOnly
		{
			get
			{
				return false;
			}
		}
		public static UInt32 NextDeviceID_ArrayCount
		{
			get
			{
				return 0;
			}
		}
		public static string NextDeviceID_Description
		{
			get
			{
				return "ID is a value that will uniquely identify an object.";
			}
		}
		public static UInt32 NextDeviceID_PropertyID
		{
			get
			{
				// Selects NextDeviceID in the GetValue and SetValue switches.
				return 65772;
			}
		}

		public static UInt32 NextKernelRoomChannelID_Max
		{
			get
			{
				return 4294967000;
			}
		}
		public static UInt32 NextKernelRoomChannelID_Min
		{
			get
			{
				return 0;
			}
		}
		public static UInt32 NextKernelRoomChannelID_Default
		{
			get
			{
				return 0;
			}
		}
		public static UInt32 NextKernelRoomChannelID_Increment
		{
			get
			{
				return 1;
			}
		}
		// precision == number of digits after the decimal
		public static byte NextKernelRoomChannelID_Precision
		{
			get
			{
				return 1;
			}
		}
		public static bool NextKernelRoomChannelID_ReadOnly
		{
			get
			{
				return false;
			}
		}
		public static UInt32 NextKernelRoomChannelID_ArrayCount
		{
			get
			{
				return 0;
			}
		}
		public static string NextKernelRoomChannelID_Description
		{
			get
			{
				return "ID is a value that will uniquely identify an object.";
			}
		}
		public static UInt32 NextKernelRoomChannelID_PropertyID
		{
			get
			{
				// Selects NextKernelRoomChannelID in the GetValue and SetValue switches.
				return 65773;
			}
		}

		public static UInt32 NextPLinkDeviceID_Max
		{
			get
			{
				return 4294967000;
			}
		}
		public static UInt32 NextPLinkDeviceID_Min
		{
			get
			{
				return 0;
			}
		}
		public static UInt32 NextPLinkDeviceID_Default
		{
			get
			{
				return 0;
			}
		}
		public static UInt32 NextPLinkDeviceID_Increment
		{
			get
			{
				return 1;
			}
		}
		// precision == number of digits after the decimal
		public static byte NextPLinkDeviceID_Precision
		{
			get
			{
				return 1;
			}
		}
		public static bool NextPLinkDeviceID_ReadOnly
		{
			get
			{
				return false;
			}
		}
		public static UInt32 NextPLinkDeviceID_ArrayCount
		{
			get
			{
				return 0;
			}
		}
		public static string NextPLinkDeviceID_Description
		{
			get
			{
				return "ID is a value that will uniquely identify an object.";
			}
		}
		public static UInt32 NextPLinkDeviceID_PropertyID
		{
			get
			{
				// Selects NextPLinkDeviceID in the GetValue and SetValue switches.
				return 65774;
			}
		}

		public static UInt32 NextGPIOPinID_Max
		{
			get
			{
				return 4294967000;
			}
		}
		public static UInt32 NextGPIOPinID_Min
		{
			get
			{
				return 0;
			}
		}
		public static UInt32 NextGPIOPinID_Default
		{
			get
			{
				return 0;
			}
		}
		public static UInt32 NextGPIOPinID_Increment
		{
			get
			{
				return 1;
			}
		}
		// precision == number of digits after the decimal
		public static byte NextGPIOPinID_Precision
		{
			get
			{
				return 1;
			}
		}
		public static bool NextGPIOPinID_ReadOnly
		{
			get
			{
				return false;
			}
		}
		public static UInt32 NextGPIOPinID_ArrayCount
		{
			get
			{
				return 0;
			}
		}
		public static string NextGPIOPinID_Description
		{
			get
			{
				return "ID is a value that will uniquely identify an object.";
			}
		}
		public static UInt32 NextGPIOPinID_PropertyID
		{
			get
			{
				// Selects NextGPIOPinID in the GetValue and SetValue switches.
				return 65775;
			}
		}

		public static UInt32 NextDevicePoolResourceID_Max
		{
			get
			{
				return 4294967000;
			}
		}
		public static UInt32 NextDevicePoolResourceID_Min
		{
			get
			{
				return 0;
			}
		}
		public static UInt32 NextDevicePoolResourceID_Default
		{
			get
			{
				return 0;
			}
		}
		public static UInt32 NextDevicePoolResourceID_Increment
		{
			get
			{
				return 1;
			}
		}
		// precision == number of digits after the decimal
		public static byte NextDevicePoolResourceID_Precision
		{
			get
			{
				return 1;
			}
		}
		public static bool NextDevicePoolResourceID_ReadOnly
		{
			get
			{
				return false;
			}
		}
		public static UInt32 NextDevicePoolResourceID_ArrayCount
		{
			get
			{
				return 0;
			}
		}
		public static string NextDevicePoolResourceID_Description
		{
			get
			{
				return "ID is a value that will uniquely identify an object.";
			}
		}
		public static UInt32 NextDevicePoolResourceID_PropertyID
		{
			get
			{
				// Selects NextDevicePoolResourceID in the GetValue and SetValue switches.
				return 65776;
			}
		}

		#endregion

		#region Helper Methods

		/// <summary>
		/// Refuses null and strings longer than Name_Max, and accepts everything else, the empty
		/// string included. A 256-character name passes and a 257-character name fails. The Name
		/// setter and IsValid both rely on it.
		/// </summary>
		protected bool IsValidName(string name)
		{
			bool valid = true;
			
			if (name == null || name.Length < 0 || name.Length > Name_Max)
				valid = false;
			
			return valid;
		}
		
		/// <summary>
		/// Checks the range first, then the step: a value off the ID_Increment grid fails unless it
		/// equals ID_Max. With ID_Min 0 and ID_Increment 1, every value from 0 to 4294967000 passes
		/// and 4294967001 fails, which is why the ID setter clamps before it calls this.
		/// </summary>
		protected bool IsValidID(UInt32 id)
		{
			bool valid = true;
			
			if ((id < ID_Min) || (id > ID_Max))
				valid = false;
			else if ((id%ID_Increment != 0) && (id != ID_Max))
				valid = false;
			
			return valid;
		}
		
		/// <summary>
		/// Same null-or-too-long rule as IsValidName, against StackName_Max (16).
		/// </summary>
		protected bool IsValidStackName(string stackname)
		{
			bool valid = true;
			
			if (stackname == null || stackname.Length < 0 || stackname.Length > StackName_Max)
				valid = false;
			
			return valid;
		}
		
		/// <summary>
		/// Same null-or-too-long rule as IsValidName, against SolutionName_Max (32).
		/// </summary>
		protected bool IsValidSolutionName(string solutionname)
		{
			bool valid = true;
			
			if (solutionname == null || solutionname.Length < 0 || solutionname.Length > SolutionName_Max)
				valid = false;
			
			return valid;
		}
		
		/// <summary>
		/// Same null-or-too-long rule as IsValidName, against Description_Max (180).
		/// </summary>
		protected bool IsValidDescription(string description)
		{
			bool valid = true;
			
			if (description == null || description.Length < 0 || description.Length > Description_Max)
				valid = false;
			
			return valid;
		}
		
		/// <summary>
		/// Same null-or-too-long rule as IsValidName, against Author_Max (32).
		/// </summary>
		protected bool IsValidAuthor(string author)
		{
			bool valid = true;
			
			if (author == null || author.Length < 0 || author.Length > Author_Max)
				valid = false;
			
			return valid;
		}
		
		/// <summary>
		/// Same null-or-too-long rule as IsValidName, against MajorVersion_Max (10).
		/// </summary>
		protected bool IsValidMajorVersion(string majorversion)
		{
			bool valid = true;
			
			if (majorversion == null || majorversion.Length < 0 || majorversion.Length > MajorVersion_Max)
				valid = false;
			
			return valid;
		}
		
		/// <summary>
		/// Same null-or-too-long rule as IsValidName, against MinorVersion_Max (10).
		/// </summary>
		protected bool IsValidMinorVersion(string minorversion)
		{
			bool valid = true;
			
			if (minorversion == null || minorversion.Length < 0 || minorversion.Length > MinorVersion_Max)
				valid = false;
			
			return valid;
		}
		
		/// <summary>
		/// Same range-then-step rule as IsValidID; with the step at 1, any value up to 4294967000
		/// passes.
		/// </summary>
		protected bool IsValidNextPhysRoomID(UInt32 nextphysroomid)
		{
			bool valid = true;
			
			if ((nextphysroomid < NextPhysRoomID_Min) || (nextphysroomid > NextPhysRoomID_Max))
				valid = false;
			else if ((nextphysroomid%NextPhysRoomID_Increment != 0) && (nextphysroomid != NextPhysRoomID_Max))
				valid = false;
			
			return valid;
		}
		
		/// <summary>
		/// Same range-then-step rule as IsValidID, against the NextDeviceID bounds.
		/// </summary>
		protected bool IsValidNextDeviceID(UInt32 nextdeviceid)
		{
			bool valid = true;
			
			if ((nextdeviceid < NextDeviceID_Min) || (nextdeviceid > NextDeviceID_Max))
				valid = false;
			else if ((nextdeviceid%NextDeviceID_Increment != 0) && (nextdeviceid != NextDeviceID_Max))
				valid = false;
			
			return valid;
		}
		
		/// <summary>
		/// Same range-then-step rule as IsValidID, against the NextKernelRoomChannelID bounds.
		/// </summary>
		protected bool IsValidNextKernelRoomChannelID(UInt32 nextkernelroomchannelid)
		{
			bool valid = true;
			
			if ((nextkernelroomchannelid < NextKernelRoomChannelID_Min) || (nextkernelroomchannelid > NextKernelRoomChannelID_Max))
				valid = false;
			else if ((nextkernelroomchannelid%NextKernelRoomChannelID_Increment != 0) && (nextkernelroomchannelid != NextKernelRoomChannelID_Max))
				valid = false;
			
			return valid;
		}
		
		/// <summary>
		/// Same range-then-step rule as IsValidID, against the NextPLinkDeviceID bounds.
		/// </summary>
		protected bool IsValidNextPLinkDeviceID(UInt32 nextplinkdeviceid)
		{
			bool valid = true;
			
			if ((nextplinkdeviceid < NextPLinkDeviceID_Min) || (nextplinkdeviceid > NextPLinkDeviceID_Max))
				valid = false;
			else if ((nextplinkdeviceid%NextPLinkDeviceID_Increment != 0) && (nextplinkdeviceid != NextPLinkDeviceID_Max))
				valid = false;
			
			return valid;
		}
		
		/// <summary>
		/// Same range-then-step rule as IsValidID, against the NextGPIOPinID bounds.
		/// </summary>
		protected bool IsValidNextGPIOPinID(UInt32 nextgpiopinid)
		{
			bool valid = true;
			
			if ((nextgpiopinid < NextGPIOPinID_Min) || (nextgpiopinid > NextGPIOPinID_Max))
				valid = false;
			else if ((nextgpiopinid%NextGPIOPinID_Increment != 0) && (nextgpiopinid != NextGPIOPinID_Max))
				valid = false;
			
			return valid;
		}
		
		/// <summary>
		/// Same range-then-step rule as IsValidID, against the NextDevicePoolResourceID bounds.
		/// </summary>
		protected bool IsValidNextDevicePoolResourceID(UInt32 nextdevicepoolresourceid)
		{
			bool valid = true;
			
			if ((nextdevicepoolresourceid < NextDevicePoolResourceID_Min) || (nextdevicepoolresourceid > NextDevicePoolResourceID_Max))
				valid = false;
			else if ((nextdevicepoolresourceid%NextDevicePoolResourceID_Increment != 0) && (nextdevicepoolresourceid != NextDevicePoolResourceID_Max))
				valid = false;
			
			return valid;
		}
		#endregion
		#region Helper Methods for Collections
		/// <summary>
		/// Rebuilds the array at the length already held in _BeamFormingMicrophonesCount and fills
		/// every slot with a default element, so the count must be set before the call. Unlike
		/// SetDefaultValues, it assigns no IDs, and it writes the field directly, so no property
		/// setter or notification runs.
		/// </summary>
		private void SetBeamFormingMicrophonesArray()
		{
			_BeamFormingMicrophones = new CBeamFormingMicrophone[_BeamFormingMicrophonesCount];
			for (int i = 0; i < _BeamFormingMicrophonesCount; i++)
			{
				_BeamFormingMicrophones[i] = new CBeamFormingMicrophone();
			}
		}
		
		/// <summary>
		/// Same rebuild pattern, with the length taken from _DevicesCount.
		/// </summary>
		private void SetDevicesArray()
		{
			_Devices = new CGRDevice[_DevicesCount];
			for (int i = 0; i < _DevicesCount; i++)
			{
				_Devices[i] = new CGRDevice();
			}
		}
		
		/// <summary>
		/// Same rebuild pattern, with the length taken from _CobraNetsCount.
		/// </summary>
		private void SetCobraNetsArray()
		{
			_CobraNets = new CCobraNet[_CobraNetsCount];
			for (int i = 0; i < _CobraNetsCount; i++)
			{
				_CobraNets[i] = new CCobraNet();
			}
		}
		
		/// <summary>
		/// Same rebuild pattern, with the length taken from _PhysicalRoomsCount.
		/// </summary>
		private void SetPhysicalRoomsArray()
		{
			_PhysicalRooms = new CPhysicalRoom[_PhysicalRoomsCount];
			for (int i = 0; i < _PhysicalRoomsCount; i++)
			{
				_PhysicalRooms[i] = new CPhysicalRoom();
			}
		}
		
		/// <summary>
		/// Same rebuild pattern, with the length taken from _DanteBoxesCount.
		/// </summary>
		private void SetDanteBoxesArray()
		{
			_DanteBoxes = new CDanteInput[_DanteBoxesCount];
			for (int i = 0; i < _DanteBoxesCount; i++)
			{
				_DanteBoxes[i] = new CDanteInput();
			}
		}
		
		/// <summary>
		/// Same rebuild pattern, with the length taken from _ConnectorsInUseArrayCount.
		/// </summary>
		private void SetConnectorsInUseArrayArray()
		{
			_ConnectorsInUseArray = new CConnectorsInUse[_ConnectorsInUseArrayCount];
			for (int i = 0; i < _ConnectorsInUseArrayCount; i++)
			{
				_ConnectorsInUseArray[i] = new CConnectorsInUse();
			}
		}
		
		/// <summary>
		/// Same rebuild pattern, with the length taken from _DevicePoolResourcesCount.
		/// </summary>
		private void SetDevicePoolResourcesArray()
		{
			_DevicePoolResources = new CDevicePoolResource[_DevicePoolResourcesCount];
			for (int i = 0; i < _DevicePoolResourcesCount; i++)
			{
				_DevicePoolResources[i] = new CDevicePoolResource();
			}
		}
		
		/// <summary>
		/// Same rebuild pattern, with the length taken from _AllocatedConnectorsCount.
		/// </summary>
		private void SetAllocatedConnectorsArray()
		{
			_AllocatedConnectors = new CChannelConnector[_AllocatedConnectorsCount];
			for (int i = 0; i < _AllocatedConnectorsCount; i++)
			{
				_AllocatedConnectors[i] = new CChannelConnector();
			}
		}
		
		/// <summary>
		/// Same rebuild pattern, with the length taken from _PLinkDeviceAllocationsCount.
		/// </summary>
		private void SetPLinkDeviceAllocationsArray()
		{
			_PLinkDeviceAllocations = new CPLinkDeviceAllocation[_PLinkDeviceAllocationsCount];
			for (int i = 0; i < _PLinkDeviceAllocationsCount; i++)
			{
				_PLinkDeviceAllocations[i] = new CPLinkDeviceAllocation();
			}
		}
		
		/// <summary>
		/// Same rebuild pattern, with the length taken from _GPIOPinsCount.
		/// </summary>
		private void SetGPIOPinsArray()
		{
			_GPIOPins = new CGPIOPin[_GPIOPinsCount];
			for (int i = 0; i < _GPIOPinsCount; i++)
			{
				_GPIOPins[i] = new CGPIOPin();
			}
		}
		
		/// <summary>
		/// Same rebuild pattern, with the length taken from _KernelRoomChannelsCount.
		/// </summary>
		private void SetKernelRoomChannelsArray()
		{
			_KernelRoomChannels = new CKernelRoomChannel[_KernelRoomChannelsCount];
			for (int i = 0; i < _KernelRoomChannelsCount; i++)
			{
				_KernelRoomChannels[i] = new CKernelRoomChannel();
			}
		}
		
		/// <summary>
		/// Same rebuild pattern, with the length taken from _ControllerAllocationObjArrayCount.
		/// </summary>
		private void SetControllerAllocationObjArrayArray()
		{
			_ControllerAllocationObjArray = new CControllerAllocationObj[_ControllerAllocationObjArrayCount];
			for (int i = 0; i < _ControllerAllocationObjArrayCount; i++)
			{
				_ControllerAllocationObjArray[i] = new CControllerAllocationObj();
			}
		}
		
		/// <summary>
		/// Same rebuild pattern, with the length taken from _DeviceCardPairArrayCount.
		/// </summary>
		private void SetDeviceCardPairArrayArray()
		{
			_DeviceCardPairArray = new CDeviceCardPair[_DeviceCardPairArrayCount];
			for (int i = 0; i < _DeviceCardPairArrayCount; i++)
			{
				_DeviceCardPairArray[i] = new CDeviceCardPair();
			}
		}
		
		/// <summary>
		/// Reads a 4-byte count at offset and moves offset past it, then refuses any count larger
		/// than the bytes left, so a bad count cannot allocate a huge array before element parsing
		/// even starts. For a 100-byte buffer with the count at offset 56, 40 bytes remain after
		/// the read: a count of 41 throws ArgumentOutOfRangeException and 40 passes. The bound
		/// assumes each element takes at least one byte.
		/// </summary>
		private static UInt32 ReadArrayCount(byte[] data, ref UInt32 offset)
		{
			// BitConverter reads in the machine's byte order, the same order GetPayloadData writes
			// with BitConverter.GetBytes. Fewer than 4 bytes left at offset makes this call throw.
			UInt32 count = BitConverter.ToUInt32(data, (int)offset);
			offset += 4;
			if (count > (UInt32)data.Length - offset)
				throw new ArgumentOutOfRangeException("data", "Array count exceeds the remaining payload size.");
			return count;
		}
		
		/// <summary>
		/// Same rebuild pattern, with the length taken from _DevCardArrayCount.
		/// </summary>
		private void SetDevCardArrayArray()
		{
			_DevCardArray = new CDevCard[_DevCardArrayCount];
			for (int i = 0; i < _DevCardArrayCount; i++)
			{
				_DevCardArray[i] = new CDevCard();
			}
		}
		
		/// <summary>
		/// Compares the arrays element by element in index order, using each element's Equals.
		/// Different lengths give false at once, two empty arrays give true, and the first unequal
		/// pair stops the loop. A null other, or a null slot on this side, throws
		/// NullReferenceException.
		/// </summary>
		public bool BeamFormingMicrophonesEquals(CBeamFormingMicrophone[] other)
		{
			bool eq = true;
			if (other.Length != _BeamFormingMicrophones.Length)
				return false;
			for (int i = 0; i < other.Length; i++)
			{
				eq = _BeamFormingMicrophones[i].Equals(other[i]);
				
				if (!eq)
					break;
			}
			return eq;
		}
		
		/// <summary>
		/// Same element-wise rule as BeamFormingMicrophonesEquals, applied to _Devices.
		/// </summary>
		public bool DevicesEquals(CGRDevice[] other)
		{
			bool eq = true;
			if (other.Length != _Devices.Length)
				return false;
			for (int i = 0; i < other.Length; i++)
			{
				eq = _Devices[i].Equals(other[i]);
				
				if (!eq)
					break;
			}
			return eq;
		}
		
		/// <summary>
		/// Same element-wise rule, applied to _CobraNets.
		/// </summary>
		public bool CobraNetsEquals(CCobraNet[] other)
		{
			bool eq = true;
			if (other.Length != _CobraNets.Length)
				return false;
			for (int i = 0; i < other.Length; i++)
			{
				eq = _CobraNets[i].Equals(other[i]);
				
				if (!eq)
					break;
			}
			return eq;
		}
		
		/// <summary>
		/// Delegates to CLocationID.Equals; Equals(object) below calls the child's Equals directly
		/// rather than this wrapper.
		/// </summary>
		public bool LocationIDEquals(CLocationID other)
		{
			return _LocationID.Equals(other);
		}
		
		/// <summary>
		/// Same element-wise rule, applied to _PhysicalRooms.
		/// </summary>
		public bool PhysicalRoomsEquals(CPhysicalRoom[] other)
		{
			bool eq = true;
			if (other.Length != _PhysicalRooms.Length)
				return false;
			for (int i = 0; i < other.Length; i++)
			{
				eq = _PhysicalRooms[i].Equals(other[i]);
				
				if (!eq)
					break;
			}
			return eq;
		}
		
		/// <summary>
		/// Delegates to CPhysicalRoom.Equals; a null _SystemRoom throws.
		/// </summary>
		public bool SystemRoomEquals(CPhysicalRoom other)
		{
			return _SystemRoom.Equals(other);
		}
		
		/// <summary>
		/// Same element-wise rule, applied to _DanteBoxes.
		/// </summary>
		public bool DanteBoxesEquals(CDanteInput[] other)
		{
			bool eq = true;
			if (other.Length != _DanteBoxes.Length)
				return false;
			for (int i = 0; i < other.Length; i++)
			{
				eq = _DanteBoxes[i].Equals(other[i]);
				
				if (!eq)
					break;
			}
			return eq;
		}
		
		/// <summary>
		/// Same element-wise rule, applied to _ConnectorsInUseArray.
		/// </summary>
		public bool ConnectorsInUseArrayEquals(CConnectorsInUse[] other)
		{
			bool eq = true;
			if (other.Length != _ConnectorsInUseArray.Length)
				return false;
			for (int i = 0; i < other.Length; i++)
			{
				eq = _ConnectorsInUseArray[i].Equals(other[i]);
				
				if (!eq)
					break;
			}
			return eq;
		}
		
		/// <summary>
		/// Same element-wise rule, applied to _DevicePoolResources.
		/// </summary>
		public bool DevicePoolResourcesEquals(CDevicePoolResource[] other)
		{
			bool eq = true;
			if (other.Length != _DevicePoolResources.Length)
				return false;
			for (int i = 0; i < other.Length; i++)
			{
				eq = _DevicePoolResources[i].Equals(other[i]);
				
				if (!eq)
					break;
			}
			return eq;
		}
		
		/// <summary>
		/// Same element-wise rule, applied to _AllocatedConnectors.
		/// </summary>
		public bool AllocatedConnectorsEquals(CChannelConnector[] other)
		{
			bool eq = true;
			if (other.Length != _AllocatedConnectors.Length)
				return false;
			for (int i = 0; i < other.Length; i++)
			{
				eq = _AllocatedConnectors[i].Equals(other[i]);
				
				if (!eq)
					break;
			}
			return eq;
		}
		
		/// <summary>
		/// Same element-wise rule, applied to _PLinkDeviceAllocations.
		/// </summary>
		public bool PLinkDeviceAllocationsEquals(CPLinkDeviceAllocation[] other)
		{
			bool eq = true;
			if (other.Length != _PLinkDeviceAllocations.Length)
				return false;
			for (int i = 0; i < other.Length; i++)
			{
				eq = _PLinkDeviceAllocations[i].Equals(other[i]);
				
				if (!eq)
					break;
			}
			return eq;
		}
		
		/// <summary>
		/// Same element-wise rule, applied to _GPIOPins.
		/// </summary>
		public bool GPIOPinsEquals(CGPIOPin[] other)
		{
			bool eq = true;
			if (other.Length != _GPIOPins.Length)
				return false;
			for (int i = 0; i < other.Length; i++)
			{
				eq = _GPIOPins[i].Equals(other[i]);
				
				if (!eq)
					break;
			}
			return eq;
		}
		
		/// <summary>
		/// Same element-wise rule, applied to _KernelRoomChannels.
		/// </summary>
		public bool KernelRoomChannelsEquals(CKernelRoomChannel[] other)
		{
			bool eq = true;
			if (other.Length != _KernelRoomChannels.Length)
				return false;
			for (int i = 0; i < other.Length; i++)
			{
				eq = _KernelRoomChannels[i].Equals(other[i]);
				
				if (!eq)
					break;
			}
			return eq;
		}
		
		/// <summary>
		/// Delegates to CStackSettings.Equals.
		/// </summary>
		public bool StackSettingsObjEquals(CStackSettings other)
		{
			return _StackSettingsObj.Equals(other);
		}
		
		/// <summary>
		/// Same element-wise rule, applied to _ControllerAllocationObjArray.
		/// </summary>
		public bool ControllerAllocationObjArrayEquals(CControllerAllocationObj[] other)
		{
			bool eq = true;
			if (other.Length != _ControllerAllocationObjArray.Length)
				return false;
			for (int i = 0; i < other.Length; i++)
			{
				eq = _ControllerAllocationObjArray[i].Equals(other[i]);
				
				if (!eq)
					break;
			}
			return eq;
		}
		
		/// <summary>
		/// Same element-wise rule, applied to _DeviceCardPairArray.
		/// </summary>
		public bool DeviceCardPairArrayEquals(CDeviceCardPair[] other)
		{
			bool eq = true;
			if (other.Length != _DeviceCardPairArray.Length)
				return false;
			for (int i = 0; i < other.Length; i++)
			{
				eq = _DeviceCardPairArray[i].Equals(other[i]);
				
				if (!eq)
					break;
			}
			return eq;
		}
		
		/// <summary>
		/// Same element-wise rule, applied to _DevCardArray.
		/// </summary>
		public bool DevCardArrayEquals(CDevCard[] other)
		{
			bool eq = true;
			if (other.Length != _DevCardArray.Length)
				return false;
			for (int i = 0; i < other.Length; i++)
			{
				eq = _DevCardArray[i].Equals(other[i]);
				
				if (!eq)
					break;
			}
			return eq;
		}
		#endregion
		#region Methods

		/// <summary>
		/// True only when other is a CKernel whose scalar fields match with ==, which is ordinal
		/// for strings, and whose arrays and single children match through the ...Equals helpers
		/// and the children's own Equals. The &amp;&amp; chain stops at the first mismatch, so a
		/// non-CKernel returns false before any cast runs. The count fields are not compared on
		/// their own; the array length checks stand in for them.
		/// </summary>
		public override bool Equals(object other)
		{ 
			return other is CKernel && this._Kernel._Name == ((CKernel)other)._Kernel._Name && this._Kernel._ID == ((CKernel)other)._Kernel._ID && this._Kernel._StackName == ((CKernel)other)._Kernel._StackName && this._Kernel._SolutionName == ((CKernel)other)._Kernel._SolutionName && this._Kernel._Description == ((CKernel)other)._Kernel._Description && this._Kernel._Author == ((CKernel)other)._Kernel._Author && this._Kernel._MajorVersion == ((CKernel)other)._Kernel._MajorVersion && this._Kernel._MinorVersion == ((CKernel)other)._Kernel._MinorVersion && this._Kernel._NextPhysRoomID == ((CKernel)other)._Kernel._NextPhysRoomID && this._Kernel._NextDeviceID == ((CKernel)other)._Kernel._NextDeviceID && this._Kernel._NextKernelRoomChannelID == ((CKernel)other)._Kernel._NextKernelRoomChannelID && this._Kernel._NextPLinkDeviceID == ((CKernel)other)._Kernel._NextPLinkDeviceID && this._Kernel._NextGPIOPinID == ((CKernel)other)._Kernel._NextGPIOPinID && this._Kernel._NextDevicePoolResourceID == ((CKernel)other)._Kernel._NextDevicePoolResourceID && this.BeamFormingMicrophonesEquals(((CKernel)other)._BeamFormingMicrophones) && this.DevicesEquals(((CKernel)other)._Devices) && this.CobraNetsEquals(((CKernel)other)._CobraNets) && this._LocationID.Equals(((CKernel)other)._LocationID) && this.PhysicalRoomsEquals(((CKernel)other)._PhysicalRooms) && this._SystemRoom.Equals(((CKernel)other)._SystemRoom) && this.DanteBoxesEquals(((CKernel)other)._DanteBoxes) && this.ConnectorsInUseArrayEquals(((CKernel)other)._ConnectorsInUseArray) && this.DevicePoolResourcesEquals(((CKernel)other)._DevicePoolResources) && this.AllocatedConnectorsEquals(((CKernel)other)._AllocatedConnectors) && this.PLinkDeviceAllocationsEquals(((CKernel)other)._PLinkDeviceAllocations) && this.GPIOPinsEquals(((CKernel)other)._GPIOPins) && this.KernelRoomChannelsEquals(((CKernel)other)._KernelRoomChannels) && this._StackSettingsObj.Equals(((CKernel)other)._StackSettingsObj) && this.ControllerAllocationObjArrayEquals(((CKernel)other)._ControllerAllocationObjArray) && this.DeviceCardPairArrayEquals(((CKernel)other)._DeviceCardPairArray) && this.DevCardArrayEquals(((CKernel)other)._DevCardArray);
		}
		
		/// <summary>
		/// Uses only ID, which Equals also requires to match, so equal kernels always hash alike.
		/// Because ID can be changed through its setter, changing it while the object is a key in a
		/// hash-based collection leaves the entry under its old hash.
		/// </summary>
		public override int GetHashCode()
		{
			return this._Kernel._ID.GetHashCode ();
		}
		
		/// <summary>
		/// Falls back to object.ToString, which gives the full type name, when Name is empty, so a
		/// displayed list never shows a blank entry.
		/// </summary>
		public override string ToString()
		{
			string name = Name;
			if (name == string.Empty)
				name = base.ToString();
			return name;
		}

		/// <summary>
		/// Re-runs the setter checks on the stored scalars only; the child arrays and single
		/// children are not checked here.
		/// </summary>
		public virtual bool IsValid()
		{
			return (IsValidName(_Kernel._Name)&& IsValidID(_Kernel._ID)&& IsValidStackName(_Kernel._StackName)&& IsValidSolutionName(_Kernel._SolutionName)&& IsValidDescription(_Kernel._Description)&& IsValidAuthor(_Kernel._Author)&& IsValidMajorVersion(_Kernel._MajorVersion)&& IsValidMinorVersion(_Kernel._MinorVersion)&& IsValidNextPhysRoomID(_Kernel._NextPhysRoomID)&& IsValidNextDeviceID(_Kernel._NextDeviceID)&& IsValidNextKernelRoomChannelID(_Kernel._NextKernelRoomChannelID)&& IsValidNextPLinkDeviceID(_Kernel._NextPLinkDeviceID)&& IsValidNextGPIOPinID(_Kernel._NextGPIOPinID)&& IsValidNextDevicePoolResourceID(_Kernel._NextDevicePoolResourceID));
		}
		
		/// <summary>
		/// Builds a type-84 payload in two passes. First, each string and child is turned into its
		/// own sub-payload and their lengths are summed. Then a buffer of exactly that total is
		/// allocated and filled in a fixed order that SetPayloadData reads back. Any exception is
		/// caught and reported as false.
		/// </summary>
		public virtual bool GetPayloadData(out C1Packet.SPayload payload)
		{
			bool retValue = true;
			// 84 is the only type SetPayloadData accepts.
			C1Packet.InitPayload(out payload, 84, 3);

		try
		{
			
			// Each string is wrapped as a sub-payload with its own header, whose PayloadLength
			// feeds both the size sum and the offset steps below.
			C1Packet.SPayload payload_Name = C1Packet.CreateStringPayload(_Kernel._Name, 0);

			C1Packet.SPayload payload_StackName = C1Packet.CreateStringPayload(_Kernel._StackName, 0);

			C1Packet.SPayload payload_SolutionName = C1Packet.CreateStringPayload(_Kernel._SolutionName, 0);

			C1Packet.SPayload payload_Description = C1Packet.CreateStringPayload(_Kernel._Description, 0);

			C1Packet.SPayload payload_Author = C1Packet.CreateStringPayload(_Kernel._Author, 0);

			C1Packet.SPayload payload_MajorVersion = C1Packet.CreateStringPayload(_Kernel._MajorVersion, 0);

			C1Packet.SPayload payload_MinorVersion = C1Packet.CreateStringPayload(_Kernel._MinorVersion, 0);

			// Accumulates the PayloadLength of every element in every array below, from
			// BeamFormingMicrophones through DevCardArray. The three single children are added
			// separately in tempPayloadSize.
			UInt32 totalSize_BeamFormingMicrophones = 0;
			C1Packet.SPayload[] payloadarray_BeamFormingMicrophones = new C1Packet.SPayload[_BeamFormingMicrophones.Length];
			for (int i = 0; i < _BeamFormingMicrophones.Length; i++)
			{
				// Each element fills its own slot in a parallel payload array, which the write
				// loops below copy out in the same index order.
				_BeamFormingMicrophones[i].GetPayloadData(out payloadarray_BeamFormingMicrophones[i]);
				
				totalSize_BeamFormingMicrophones += payloadarray_BeamFormingMicrophones[i].Header.PayloadLength;
			}

			C1Packet.SPayload[] payloadarray_Devices = new C1Packet.SPayload[_Devices.Length];
			for (int i = 0; i < _Devices.Length; i++)
			{
				_Devices[i].GetPayloadData(out payloadarray_Devices[i]);
				
				totalSize_BeamFormingMicrophones += payloadarray_Devices[i].Header.PayloadLength;
			}

			C1Packet.SPayload[] payloadarray_CobraNets = new C1Packet.SPayload[_CobraNets.Length];
			for (int i = 0; i < _CobraNets.Length; i++)
			{
				_CobraNets[i].GetPayloadData(out payloadarray_CobraNets[i]);
				
				totalSize_BeamFormingMicrophones += payloadarray_CobraNets[i].Header.PayloadLength;
			}

			// Single children are serialized once here; their lengths enter tempPayloadSize
			// directly rather than through the running total.
			C1Packet.SPayload payload_LocationID;
			_LocationID.GetPayloadData(out payload_LocationID);

			C1Packet.SPayload[] payloadarray_PhysicalRooms = new C1Packet.SPayload[_PhysicalRooms.Length];
			for (int i = 0; i < _PhysicalRooms.Length; i++)
			{
				_PhysicalRooms[i].GetPayloadData(out payloadarray_PhysicalRooms[i]);
				
				totalSize_BeamFormingMicrophones += payloadarray_PhysicalRooms[i].Header.PayloadLength;
			}

			C1Packet.SPayload payload_SystemRoom;
			_SystemRoom.GetPayloadData(out payload_SystemRoom);

			C1Packet.SPayload[] payloadarray_DanteBoxes = new C1Packet.SPayload[_DanteBoxes.Length];
			for (int i = 0; i < _DanteBoxes.Length; i++)
			{
				_DanteBoxes[i].GetPayloadData(out payloadarray_DanteBoxes[i]);
				
				totalSize_BeamFormingMicrophones += payloadarray_DanteBoxes[i].Header.PayloadLength;
			}

			C1Packet.SPayload[] payloadarray_ConnectorsInUseArray = new C1Packet.SPayload[_ConnectorsInUseArray.Length];
			for (int i = 0; i < _ConnectorsInUseArray.Length; i++)
			{
				_ConnectorsInUseArray[i].GetPayloadData(out payloadarray_ConnectorsInUseArray[i]);
				
				totalSize_BeamFormingMicrophones += payloadarray_ConnectorsInUseArray[i].Header.PayloadLength;
			}

			C1Packet.SPayload[] payloadarray_DevicePoolResources = new C1Packet.SPayload[_DevicePoolResources.Length];
			for (int i = 0; i < _DevicePoolResources.Length; i++)
			{
				_DevicePoolResources[i].GetPayloadData(out payloadarray_DevicePoolResources[i]);
				
				totalSize_BeamFormingMicrophones += payloadarray_DevicePoolResources[i].Header.PayloadLength;
			}

			C1Packet.SPayload[] payloadarray_AllocatedConnectors = new C1Packet.SPayload[_AllocatedConnectors.Length];
			for (int i = 0; i < _AllocatedConnectors.Length; i++)
			{
				_AllocatedConnectors[i].GetPayloadData(out payloadarray_AllocatedConnectors[i]);
				
				totalSize_BeamFormingMicrophones += payloadarray_AllocatedConnectors[i].Header.PayloadLength;
			}

			C1Packet.SPayload[] payloadarray_PLinkDeviceAllocations = new C1Packet.SPayload[_PLinkDeviceAllocations.Length];
			for (int i = 0; i < _PLinkDeviceAllocations.Length; i++)
			{
				_PLinkDeviceAllocations[i].GetPayloadData(out payloadarray_PLinkDeviceAllocations[i]);
				
				totalSize_BeamFormingMicrophones += payloadarray_PLinkDeviceAllocations[i].Header.PayloadLength;
			}

			C1Packet.SPayload[] payloadarray_GPIOPins = new C1Packet.SPayload[_GPIOPins.Length];
			for (int i = 0; i < _GPIOPins.Length; i++)
			{
				_GPIOPins[i].GetPayloadData(out payloadarray_GPIOPins[i]);
				
				totalSize_BeamFormingMicrophones += payloadarray_GPIOPins[i].Header.PayloadLength;
			}

			C1Packet.SPayload[] payloadarray_KernelRoomChannels = new C1Packet.SPayload[_KernelRoomChannels.Length];
			for (int i = 0; i < _KernelRoomChannels.Length; i++)
			{
				_KernelRoomChannels[i].GetPayloadData(out payloadarray_KernelRoomChannels[i]);
				
				totalSize_BeamFormingMicrophones += payloadarray_KernelRoomChannels[i].Header.PayloadLength;
			}

			C1Packet.SPayload payload_StackSettingsObj;
			_StackSettingsObj.GetPayloadData(out payload_StackSettingsObj);

			C1Packet.SPayload[] payloadarray_ControllerAllocationObjArray = new C1Packet.SPayload[_ControllerAllocationObjArray.Length];
			for (int i = 0; i < _ControllerAllocationObjArray.Length; i++)
			{
				_ControllerAllocationObjArray[i].GetPayloadData(out payloadarray_ControllerAllocationObjArray[i]);
				
				totalSize_BeamFormingMicrophones += payloadarray_ControllerAllocationObjArray[i].Header.PayloadLength;
			}

			C1Packet.SPayload[] payloadarray_DeviceCardPairArray = new C1Packet.SPayload[_DeviceCardPairArray.Length];
			for (int i = 0; i < _DeviceCardPairArray.Length; i++)
			{
				_DeviceCardPairArray[i].GetPayloadData(out payloadarray_DeviceCardPairArray[i]);
				
				totalSize_BeamFormingMicrophones += payloadarray_DeviceCardPairArray[i].Header.PayloadLength;
			}

			C1Packet.SPayload[] payloadarray_DevCardArray = new C1Packet.SPayload[_DevCardArray.Length];
			for (int i = 0; i < _DevCardArray.Length; i++)
			{
				_DevCardArray[i].GetPayloadData(out payloadarray_DevCardArray[i]);
				
				totalSize_BeamFormingMicrophones += payloadarray_DevCardArray[i].Header.PayloadLength;
			}

			// The fixed part is 84 bytes: 4 for ID (the +4 on the Name line), 24 for the six
			// Next...ID counters and 56 for the fourteen array counts. The rest is the seven
			// string sub-payloads, the three single children and the element total. With every
			// array empty, the buffer is 84 bytes plus those ten sub-payloads.
			UInt32 offset = 0;
			UInt32 tempPayloadSize =
				payload_Name.Header.PayloadLength+4	//Name
				+payload_StackName.Header.PayloadLength	//StackName
				+payload_SolutionName.Header.PayloadLength	//SolutionName
				+payload_Description.Header.PayloadLength	//Description
				+payload_Author.Header.PayloadLength	//Author
				+payload_MajorVersion.Header.PayloadLength	//MajorVersion
				+payload_MinorVersion.Header.PayloadLength	//MinorVersion
				+4 //NextPhysRoomID
				+4 //NextDeviceID
				+4 //NextKernelRoomChannelID
				+4 //NextPLinkDeviceID
				+4 //NextGPIOPinID
				+4 //NextDevicePoolResourceID
				+4	//BeamFormingMicrophonesCount
				+4	//DevicesCount
				+4	//CobraNetsCount
				+payload_LocationID.Header.PayloadLength	//LocationID
				+4	//PhysicalRoomsCount
				+payload_SystemRoom.Header.PayloadLength	//SystemRoom
				+4	//DanteBoxesCount
				+4	//ConnectorsInUseArrayCount
				+4	//DPRsCount
				+4	//AllocatedsCount
				+4	//PLinkAllocationsCount
				+4	//GPIOsCount
				+4	//KernelRoomChannelCount
				+payload_StackSettingsObj.Header.PayloadLength	//StackSettingsObj
				+4	//ControllerAllocationObjArrayCount
				+4	//DeviceCardPairArrayCount
				+4	//OfflineDevCardArrayCount
				+totalSize_BeamFormingMicrophones;
			// Allocated at the exact computed size, so any write past tempPayloadSize throws and
			// lands in the catch. The writes that follow must match both the size sum and the read
			// order in SetPayloadData.
			payload.Payload = new byte[tempPayloadSize];
			
			//string
			C1Packet.PayloadToByteArray(payload_Name).CopyTo(payload.Payload, offset);
			// ID comes straight after Name, ahead of the other strings, and SetPayloadData reads
			// it at this same position.
			offset += payload_Name.Header.PayloadLength;
			BitConverter.GetBytes(_Kernel._ID).CopyTo(payload.Payload, offset);
			offset += 4;
			//string
			C1Packet.PayloadToByteArray(payload_StackName).CopyTo(payload.Payload, offset);
			offset += payload_StackName.Header.PayloadLength;
			//string
			C1Packet.PayloadToByteArray(payload_SolutionName).CopyTo(payload.Payload, offset);
			offset += payload_SolutionName.Header.PayloadLength;
			//string
			C1Packet.PayloadToByteArray(payload_Description).CopyTo(payload.Payload, offset);
			offset += payload_Description.Header.PayloadLength;
			//string
			C1Packet.PayloadToByteArray(payload_Author).CopyTo(payload.Payload, offset);
			offset += payload_Author.Header.PayloadLength;
			//string
			C1Packet.PayloadToByteArray(payload_MajorVersion).CopyTo(payload.Payload, offset);
			offset += payload_MajorVersion.Header.PayloadLength;
			//string
			C1Packet.PayloadToByteArray(payload_MinorVersion).CopyTo(payload.Payload, offset);
			offset += payload_MinorVersion.Header.PayloadLength;
			// The six counters follow the strings in a fixed order, 4 bytes each in the machine's
			// byte order.
			BitConverter.GetBytes(_Kernel._NextPhysRoomID).CopyTo(payload.Payload, offset);
			offset += 4;
			BitConverter.GetBytes(_Kernel._NextDeviceID).CopyTo(payload.Payload, offset);
			offset += 4;
			BitConverter.GetBytes(_Kernel._NextKernelRoomChannelID).CopyTo(payload.Payload, offset);
			offset += 4;
			BitConverter.GetBytes(_Kernel._NextPLinkDeviceID).CopyTo(payload.Payload, offset);
			offset += 4;
			BitConverter.GetBytes(_Kernel._NextGPIOPinID).CopyTo(payload.Payload, offset);
			offset += 4;
			BitConverter.GetBytes(_Kernel._NextDevicePoolResourceID).CopyTo(payload.Payload, offset);
			offset += 4;
			// The stored count field is written first, then the elements. The count must equal the
			// array length, or the reader will parse the wrong number of elements and every later
			// field will shift.
			BitConverter.GetBytes(_BeamFormingMicrophonesCount).CopyTo(payload.Payload, offset);
			offset += 4;
			for (int i = 0; i < payloadarray_BeamFormingMicrophones.Length; i++)
			{
			C1Packet.PayloadToByteArray(payloadarray_BeamFormingMicrophones[i]).CopyTo(payload.Payload, offset);
			offset += payloadarray_BeamFormingMicrophones[i].Header.PayloadLength;
			}

			BitConverter.GetBytes(_DevicesCount).CopyTo(payload.Payload, offset);
			offset += 4;
			for (int i = 0; i < payloadarray_Devices.Length; i++)
			{
			C1Packet.PayloadToByteArray(payloadarray_Devices[i]).CopyTo(payload.Payload, offset);
			offset += payloadarray_Devices[i].Header.PayloadLength;
			}

			BitConverter.GetBytes(_CobraNetsCount).CopyTo(payload.Payload, offset);
			offset += 4;
			for (int i = 0; i < payloadarray_CobraNets.Length; i++)
			{
			C1Packet.PayloadToByteArray(payloadarray_CobraNets[i]).CopyTo(payload.Payload, offset);
			offset += payloadarray_CobraNets[i].Header.PayloadLength;
			}

			// LocationID sits between the CobraNets elements and the PhysicalRooms count, and has
			// no count of its own.
			C1Packet.PayloadToByteArray(payload_LocationID).CopyTo(payload.Payload, offset);
			offset += payload_LocationID.Header.PayloadLength;
			BitConverter.GetBytes(_PhysicalRoomsCount).CopyTo(payload.Payload, offset);
			offset += 4;
			for (int i = 0; i < payloadarray_PhysicalRooms.Length; i++)
			{
			C1Packet.PayloadToByteArray(payloadarray_PhysicalRooms[i]).CopyTo(payload.Payload, offset);
			offset += payloadarray_PhysicalRooms[i].Header.PayloadLength;
			}

			// SystemRoom comes right after the PhysicalRooms elements, ahead of the DanteBoxes
			// count.
			C1Packet.PayloadToByteArray(payload_SystemRoom).CopyTo(payload.Payload, offset);
			offset += payload_SystemRoom.Header.PayloadLength;
			BitConverter.GetBytes(_DanteBoxesCount).CopyTo(payload.Payload, offset);
			offset += 4;
			for (int i = 0; i < payloadarray_DanteBoxes.Length; i++)
			{
			C1Packet.PayloadToByteArray(payloadarray_DanteBoxes[i]).CopyTo(payload.Payload, offset);
			offset += payloadarray_DanteBoxes[i].Header.PayloadLength;
			}

			BitConverter.GetBytes(_ConnectorsInUseArrayCount).CopyTo(payload.Payload, offset);
			offset += 4;
			for (int i = 0; i < payloadarray_ConnectorsInUseArray.Length; i++)
			{
			C1Packet.PayloadToByteArray(payloadarray_ConnectorsInUseArray[i]).CopyTo(payload.Payload, offset);
			offset += payloadarray_ConnectorsInUseArray[i].Header.PayloadLength;
			}

			BitConverter.GetBytes(_DevicePoolResourcesCount).CopyTo(payload.Payload, offset);
			offset += 4;
			for (int i = 0; i < payloadarray_DevicePoolResources.Length; i++)
			{
			C1Packet.PayloadToByteArray(payloadarray_DevicePoolResources[i]).CopyTo(payload.Payload, offset);
			offset += payloadarray_DevicePoolResources[i].Header.PayloadLength;
			}

			BitConverter.GetBytes(_AllocatedConnectorsCount).CopyTo(payload.Payload, offset);
			offset += 4;
			for (int i = 0; i < payloadarray_AllocatedConnectors.Length; i++)
			{
			C1Packet.PayloadToByteArray(payloadarray_AllocatedConnectors[i]).CopyTo(payload.Payload, offset);
			offset += payloadarray_AllocatedConnectors[i].Header.PayloadLength;
			}

			BitConverter.GetBytes(_PLinkDeviceAllocationsCount).CopyTo(payload.Payload, offset);
			offset += 4;
			for (int i = 0; i < payloadarray_PLinkDeviceAllocations.Length; i++)
			{
			C1Packet.PayloadToByteArray(payloadarray_PLinkDeviceAllocations[i]).CopyTo(payload.Payload, offset);
			offset += payloadarray_PLinkDeviceAllocations[i].Header.PayloadLength;
			}

			BitConverter.GetBytes(_GPIOPinsCount).CopyTo(payload.Payload, offset);
			offset += 4;
			for (int i = 0; i < payloadarray_GPIOPins.Length; i++)
			{
			C1Packet.PayloadToByteArray(payloadarray_GPIOPins[i]).CopyTo(payload.Payload, offset);
			offset += payloadarray_GPIOPins[i].Header.PayloadLength;
			}

			BitConverter.GetBytes(_KernelRoomChannelsCount).CopyTo(payload.Payload, offset);
			offset += 4;
			for (int i = 0; i < payloadarray_KernelRoomChannels.Length; i++)
			{
			C1Packet.PayloadToByteArray(payloadarray_KernelRoomChannels[i]).CopyTo(payload.Payload, offset);
			offset += payloadarray_KernelRoomChannels[i].Header.PayloadLength;
			}

			// StackSettingsObj comes right after the KernelRoomChannels elements, ahead of the
			// ControllerAllocationObjArray count.
			C1Packet.PayloadToByteArray(payload_StackSettingsObj).CopyTo(payload.Payload, offset);
			offset += payload_StackSettingsObj.Header.PayloadLength;
			BitConverter.GetBytes(_ControllerAllocationObjArrayCount).CopyTo(payload.Payload, offset);
			offset += 4;
			for (int i = 0; i < payloadarray_ControllerAllocationObjArray.Length; i++)
			{
			C1Packet.PayloadToByteArray(payloadarray_ControllerAllocationObjArray[i]).CopyTo(payload.Payload, offset);
			offset += payloadarray_ControllerAllocationObjArray[i].Header.PayloadLength;
			}

			BitConverter.GetBytes(_DeviceCardPairArrayCount).CopyTo(payload.Payload, offset);
			offset += 4;
			for (int i = 0; i < payloadarray_DeviceCardPairArray.Length; i++)
			{
			C1Packet.PayloadToByteArray(payloadarray_DeviceCardPairArray[i]).CopyTo(payload.Payload, offset);
			offset += payloadarray_DeviceCardPairArray[i].Header.PayloadLength;
			}

			// The last section of the payload; after this loop, offset should equal
			// tempPayloadSize.
			BitConverter.GetBytes(_DevCardArrayCount).CopyTo(payload.Payload, offset);
			offset += 4;
			for (int i = 0; i < payloadarray_DevCardArray.Length; i++)
			{
			C1Packet.PayloadToByteArray(payloadarray_DevCardArray[i]).CopyTo(payload.Payload, offset);
			offset += payloadarray_DevCardArray[i].Header.PayloadLength;
			}

			// Runs only after every byte is in place, so it sees the finished buffer.
			C1Packet.CalculatePayloadLength(ref payload);
			}
			catch
			{
				// Any exception, whether from a child serializer, a copy past the buffer end or
				// elsewhere, ends here. The partly filled payload is still handed back through the
				// out parameter.
				retValue = false;
			}
			
			return retValue;
		}
		
		/// <summary>
		/// Parses a type-84 payload in the exact order GetPayloadData writes it, sending scalars
		/// through the validating setters and rebuilding each array from its count. isCopy keeps
		/// this object's Name, ID and LocationID and is passed to every child. sendNotifications
		/// false silences PropertyChanged during the load and is passed down too. Returns false for
		/// another payload type, for any exception, or when a child reports failure.
		/// </summary>
		public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
		{
			bool retValue = true;

			// Any other payload type is refused without touching this object.
			if ( payload.Header.PayloadType == 84 )
			{
			try
			{
				if (!sendNotifications)
				{
					// Holds back OnPropertyChanged for every setter called below. It is switched
					// back on at the end of the try block, or in the catch if loading throws.
					_SendNotification = false;
				}
				// A single read position, shared by every step below, so one step that reads the
				// wrong length shifts all the steps after it.
				UInt32 offset = 0;
				// Nothing is added to offset after this call, so parsing relies on
				// ByteArrayToPayload moving it past the sub-payload through ref.
				C1Packet.SPayload payload_Name = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
				// The Name sub-payload is consumed even when isCopy skips the assignment, which
				// keeps the read position aligned.
				if (!isCopy)
				{
				this.Name = System.Text.Encoding.UTF8.GetString(payload_Name.Payload);
				}
				if (!isCopy)
				{
				this.ID = BitConverter.ToUInt32(payload.Payload, (int)offset);
				}
				// Advanced outside the isCopy test, so the four ID bytes are skipped either way.
				offset += 4;
				C1Packet.SPayload payload_StackName = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
				// Decoded as UTF-8. A decoded string longer than StackName_Max characters is
				// dropped by the setter and the old value stays, without making this method return
				// false.
				this.StackName = System.Text.Encoding.UTF8.GetString(payload_StackName.Payload);
				C1Packet.SPayload payload_SolutionName = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
				this.SolutionName = System.Text.Encoding.UTF8.GetString(payload_SolutionName.Payload);
				C1Packet.SPayload payload_Description = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
				this.Description = System.Text.Encoding.UTF8.GetString(payload_Description.Payload);
				C1Packet.SPayload payload_Author = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
				this.Author = System.Text.Encoding.UTF8.GetString(payload_Author.Payload);
				C1Packet.SPayload payload_MajorVersion = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
				this.MajorVersion = System.Text.Encoding.UTF8.GetString(payload_MajorVersion.Payload);
				C1Packet.SPayload payload_MinorVersion = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
				this.MinorVersion = System.Text.Encoding.UTF8.GetString(payload_MinorVersion.Payload);
				// The counters go through the clamping setters, so a stored 4294967295 reads back
				// as 4294967000.
				this.NextPhysRoomID = BitConverter.ToUInt32(payload.Payload, (int)offset);
				offset += 4;
				this.NextDeviceID = BitConverter.ToUInt32(payload.Payload, (int)offset);
				offset += 4;
				this.NextKernelRoomChannelID = BitConverter.ToUInt32(payload.Payload, (int)offset);
				offset += 4;
				this.NextPLinkDeviceID = BitConverter.ToUInt32(payload.Payload, (int)offset);
				offset += 4;
				this.NextGPIOPinID = BitConverter.ToUInt32(payload.Payload, (int)offset);
				offset += 4;
				this.NextDevicePoolResourceID = BitConverter.ToUInt32(payload.Payload, (int)offset);
				offset += 4;
				// ReadArrayCount throws on a count larger than the remaining bytes, and the catch
				// below turns that into false.
				_BeamFormingMicrophonesCount = ReadArrayCount(payload.Payload, ref offset);
				// The new array replaces the old one before any element is parsed, so after a
				// failure the previous elements are gone.
				_BeamFormingMicrophones = new CBeamFormingMicrophone[_BeamFormingMicrophonesCount];
				for (ulong i = 0; i < _BeamFormingMicrophonesCount; i++)
				{
					C1Packet.SPayload tempPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
					// Each slot gets a fresh element before parsing into it; a ulong index is
					// accepted for C# array access.
					BeamFormingMicrophones[i] = new CBeamFormingMicrophone();
					// At the first element that reports failure the loop stops with retValue
					// false. The later slots of this array stay null, and parsing goes on with the
					// next collection.
					if (!BeamFormingMicrophones[i].SetPayloadData(tempPayload, isCopy, sendNotifications))
					{
					    retValue = false;
						break;
					}
				}
		
				_DevicesCount = ReadArrayCount(payload.Payload, ref offset);
				_Devices = new CGRDevice[_DevicesCount];
				for (ulong i = 0; i < _DevicesCount; i++)
				{
					C1Packet.SPayload tempPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
					Devices[i] = new CGRDevice();
					if (!Devices[i].SetPayloadData(tempPayload, isCopy, sendNotifications))
					{
					    retValue = false;
						break;
					}
				}
		
				_CobraNetsCount = ReadArrayCount(payload.Payload, ref offset);
				_CobraNets = new CCobraNet[_CobraNetsCount];
				for (ulong i = 0; i < _CobraNetsCount; i++)
				{
					C1Packet.SPayload tempPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
					CobraNets[i] = new CCobraNet();
					if (!CobraNets[i].SetPayloadData(tempPayload, isCopy, sendNotifications))
					{
					    retValue = false;
						break;
					}
				}
		
				C1Packet.SPayload payload_LocationID = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
				// With isCopy the LocationID bytes are consumed above but not applied, so this
				// kernel keeps its own path.
				if (!isCopy)
				{
		LocationID.SetPayloadData(payload_LocationID, isCopy, sendNotifications);
				}
				_PhysicalRoomsCount = ReadArrayCount(payload.Payload, ref offset);
				_PhysicalRooms = new CPhysicalRoom[_PhysicalRoomsCount];
				for (ulong i = 0; i < _PhysicalRoomsCount; i++)
				{
					C1Packet.SPayload tempPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
					PhysicalRooms[i] = new CPhysicalRoom();
					if (!PhysicalRooms[i].SetPayloadData(tempPayload, isCopy, sendNotifications))
					{
					    retValue = false;
						break;
					}
				}
		
				C1Packet.SPayload payload_SystemRoom = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
				// Parsed into the existing instance rather than into a new one, unlike the array
				// elements.
				SystemRoom.SetPayloadData(payload_SystemRoom, isCopy, sendNotifications);
				_DanteBoxesCount = ReadArrayCount(payload.Payload, ref offset);
				_DanteBoxes = new CDanteInput[_DanteBoxesCount];
				for (ulong i = 0; i < _DanteBoxesCount; i++)
				{
					C1Packet.SPayload tempPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
					DanteBoxes[i] = new CDanteInput();
					if (!DanteBoxes[i].SetPayloadData(tempPayload, isCopy, sendNotifications))
					{
					    retValue = false;
						break;
					}
				}
		
				_ConnectorsInUseArrayCount = ReadArrayCount(payload.Payload, ref offset);
				_ConnectorsInUseArray = new CConnectorsInUse[_ConnectorsInUseArrayCount];
				for (ulong i = 0; i < _ConnectorsInUseArrayCount; i++)
				{
					C1Packet.SPayload tempPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
					ConnectorsInUseArray[i] = new CConnectorsInUse();
					if (!ConnectorsInUseArray[i].SetPayloadData(tempPayload, isCopy, sendNotifications))
					{
					    retValue = false;
						break;
					}
				}
		
				_DevicePoolResourcesCount = ReadArrayCount(payload.Payload, ref offset);
				_DevicePoolResources = new CDevicePoolResource[_DevicePoolResourcesCount];
				for (ulong i = 0; i < _DevicePoolResourcesCount; i++)
				{
					C1Packet.SPayload tempPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
					DevicePoolResources[i] = new CDevicePoolResource();
					if (!DevicePoolResources[i].SetPayloadData(tempPayload, isCopy, sendNotifications))
					{
					    retValue = false;
						break;
					}
				}
		
				_AllocatedConnectorsCount = ReadArrayCount(payload.Payload, ref offset);
				_AllocatedConnectors = new CChannelConnector[_AllocatedConnectorsCount];
				for (ulong i = 0; i < _AllocatedConnectorsCount; i++)
				{
					C1Packet.SPayload tempPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
					AllocatedConnectors[i] = new CChannelConnector();
					if (!AllocatedConnectors[i].SetPayloadData(tempPayload, isCopy, sendNotifications))
					{
					    retValue = false;
						break;
					}
				}
		
				_PLinkDeviceAllocationsCount = ReadArrayCount(payload.Payload, ref offset);
				_PLinkDeviceAllocations = new CPLinkDeviceAllocation[_PLinkDeviceAllocationsCount];
				for (ulong i = 0; i < _PLinkDeviceAllocationsCount; i++)
				{
					C1Packet.SPayload tempPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
					PLinkDeviceAllocations[i] = new CPLinkDeviceAllocation();
					if (!PLinkDeviceAllocations[i].SetPayloadData(tempPayload, isCopy, sendNotifications))
					{
					    retValue = false;
						break;
					}
				}
		
				_GPIOPinsCount = ReadArrayCount(payload.Payload, ref offset);
				_GPIOPins = new CGPIOPin[_GPIOPinsCount];
				for (ulong i = 0; i < _GPIOPinsCount; i++)
				{
					C1Packet.SPayload tempPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
					GPIOPins[i] = new CGPIOPin();
					if (!GPIOPins[i].SetPayloadData(tempPayload, isCopy, sendNotifications))
					{
					    retValue = false;
						break;
					}
				}
		
				_KernelRoomChannelsCount = ReadArrayCount(payload.Payload, ref offset);
				_KernelRoomChannels = new CKernelRoomChannel[_KernelRoomChannelsCount];
				for (ulong i = 0; i < _KernelRoomChannelsCount; i++)
				{
					C1Packet.SPayload tempPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
					KernelRoomChannels[i] = new CKernelRoomChannel();
					if (!KernelRoomChannels[i].SetPayloadData(tempPayload, isCopy, sendNotifications))
					{
					    retValue = false;
						break;
					}
				}
		
				C1Packet.SPayload payload_StackSettingsObj = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
				// Like SystemRoom, parsed into the existing instance.
				StackSettingsObj.SetPayloadData(payload_StackSettingsObj, isCopy, sendNotifications);
				_ControllerAllocationObjArrayCount = ReadArrayCount(payload.Payload, ref offset);
				_ControllerAllocationObjArray = new CControllerAllocationObj[_ControllerAllocationObjArrayCount];
				for (ulong i = 0; i < _ControllerAllocationObjArrayCount; i++)
				{
					C1Packet.SPayload tempPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
					ControllerAllocationObjArray[i] = new CControllerAllocationObj();
					if (!ControllerAllocationObjArray[i].SetPayloadData(tempPayload, isCopy, sendNotifications))
					{
					    retValue = false;
						break;
					}
				}
		
				_DeviceCardPairArrayCount = ReadArrayCount(payload.Payload, ref offset);
				_DeviceCardPairArray = new CDeviceCardPair[_DeviceCardPairArrayCount];
				for (ulong i = 0; i < _DeviceCardPairArrayCount; i++)
				{
					C1Packet.SPayload tempPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
					DeviceCardPairArray[i] = new CDeviceCardPair();
					if (!DeviceCardPairArray[i].SetPayloadData(tempPayload, isCopy, sendNotifications))
					{
					    retValue = false;
						break;
					}
				}
		
				_DevCardArrayCount = ReadArrayCount(payload.Payload, ref offset);
				_DevCardArray = new CDevCard[_DevCardArrayCount];
				for (ulong i = 0; i < _DevCardArrayCount; i++)
				{
					C1Packet.SPayload tempPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
					DevCardArray[i] = new CDevCard();
					if (!DevCardArray[i].SetPayloadData(tempPayload, isCopy, sendNotifications))
					{
					    retValue = false;
						break;
					}
				}
		
				// One summary notification named Kernel stands in for the individual ones held
				// back during the load.
				if (!sendNotifications)
				{
					_SendNotification = true;
					OnPropertyChanged("Kernel");
				}
			}
			catch
			{
				// Restores notifications without the summary event, so listeners hear nothing
				// about a failed silent load.
				if (!sendNotifications) { _SendNotification = true; }
				retValue = false;
			}
			}
			else
			{
				retValue = false;
			}
			
			return retValue;
		}
		
		/// <summary>
		/// With addNode, builds this kernel's path as the parent nodes plus one node holding this
		/// ID and type 74, stores it in LocationID, and records the serialized LocationID size in
		/// TotalSize. The resulting node array is then handed to the children below, each told to
		/// append its own node. For example, two parent nodes give a path of three with Count 3,
		/// and each child receives those three. The node holds ID as it is at call time.
		/// </summary>
		public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
		{
			if (addNode)
			{
				CIDNode idnode = new CIDNode();
				idnode.ObjectID = this.ID;
				idnode.Type = 74;
				// A new array, one longer than nodes, is filled; the caller's array itself is not
				// changed.
				CIDNode[] newNodes = new CIDNode[nodes.Length + 1];
				for (int i = 0; i < nodes.Length; i++)
				{
					newNodes[i] = nodes[i];
				}
				newNodes[newNodes.Length - 1] = idnode;
				// VersionNumber, Count and IDNode are set before GetPayloadData, so TotalSize
				// measures the updated chain.
				LocationID.VersionNumber = 1;
				LocationID.Count = (byte)newNodes.Length;
				LocationID.IDNode = newNodes;

  			    C1Packet.SPayload tempPayload;
				this.LocationID.GetPayloadData(out tempPayload);
				LocationID.TotalSize = tempPayload.Header.PayloadLength;
			}
			
			// With addNode false, the existing LocationID chain is passed down unchanged.
			foreach (CBeamFormingMicrophone next in _BeamFormingMicrophones)
			{
				next.SetLocationNodes(this.LocationID.IDNode, true);
			}
			
			foreach (CGRDevice next in _Devices)
			{
				next.SetLocationNodes(this.LocationID.IDNode, true);
			}
			
			foreach (CCobraNet next in _CobraNets)
			{
				next.SetLocationNodes(this.LocationID.IDNode, true);
			}
			
			foreach (CPhysicalRoom next in _PhysicalRooms)
			{
				next.SetLocationNodes(this.LocationID.IDNode, true);
			}
			
			// SystemRoom and StackSettingsObj receive the same path as the array children.
			_SystemRoom.SetLocationNodes(this.LocationID.IDNode, true);

			foreach (CDanteInput next in _DanteBoxes)
			{
				next.SetLocationNodes(this.LocationID.IDNode, true);
			}
			
			foreach (CConnectorsInUse next in _ConnectorsInUseArray)
			{
				next.SetLocationNodes(this.LocationID.IDNode, true);
			}
			
			foreach (CDevicePoolResource next in _DevicePoolResources)
			{
				next.SetLocationNodes(this.LocationID.IDNode, true);
			}
			
			foreach (CChannelConnector next in _AllocatedConnectors)
			{
				next.SetLocationNodes(this.LocationID.IDNode, true);
			}
			
			foreach (CPLinkDeviceAllocation next in _PLinkDeviceAllocations)
			{
				next.SetLocationNodes(this.LocationID.IDNode, true);
			}
			
			foreach (CGPIOPin next in _GPIOPins)
			{
				next.SetLocationNodes(this.LocationID.IDNode, true);
			}
			
			foreach (CKernelRoomChannel next in _KernelRoomChannels)
			{
				next.SetLocationNodes(this.LocationID.IDNode, true);
			}
			
			_StackSettingsObj.SetLocationNodes(this.LocationID.IDNode, true);
			
			foreach (CControllerAllocationObj next in _ControllerAllocationObjArray)
			{
				next.SetLocationNodes(this.LocationID.IDNode, true);
			}
		}

		/// <summary>
		/// Treats this kernel's LocationID as a prefix. If locationid starts with every node of it,
		/// an equal-length path returns this and a longer one is searched for among the children.
		/// With own path [A,B]: [A,B] gives this, [A,B,C] goes to GetLocalObjectFromChild, and [A]
		/// or [A,X] gives null. A kernel whose Count is 0 matches every path.
		/// </summary>
		public virtual object GetLocalObject(CLocationID locationid)
		{
			object foundObj = null;
			CLocationID localLID = this.LocationID;
			
			//if locationid is a valid id and this object is the parent of the id
			if ((localLID.Count <= locationid.Count))
			{
				bool validAsLocal = true;
				for (ushort i = 0; i < localLID.Count; i++)
				{
					// Nodes are compared with CIDNode.Equals, and both IDNode arrays must hold at
					// least localLID.Count entries or the indexing throws.
					if (!localLID.IDNode[i].Equals(locationid.IDNode[i]))
					{
						validAsLocal = false;
						break;
					}
				}
				if (validAsLocal)
				{
					if (locationid.Count > localLID.Count)
					{
						foundObj = GetLocalObjectFromChild(locationid);
					}
					else
					{
						foundObj = this;
					}
				}
			}
			return foundObj;
		}

		/// <summary>
		/// Walks the same prefix test as GetLocalObject. On an exact match it copies obj into this
		/// kernel with SetValues, which replaces every array and single child, and does so only
		/// when obj is a CKernel. Returns false when the path misses or obj has another type.
		/// </summary>
		public virtual bool SetLocalObject(CLocationID locationid,object obj)
		{
			bool found = false;
			CLocationID localLID = this.LocationID;
			//if locationid is a valid id and this object is the parent of the id
			if ((localLID.Count <= locationid.Count))
			{
				bool validAsLocal = true;
				for (ushort i = 0; i < localLID.Count; i++)
				{
					if (!localLID.IDNode[i].Equals(locationid.IDNode[i]))
					{
						validAsLocal = false;
						break;
					}
				}
				if (validAsLocal)
				{
					if (locationid.Count > localLID.Count)
					{
						found = SetLocalObjectToChild(locationid,obj);
					}
					else
					{
						if(obj is CKernel)
						{
							SetValues((CKernel)obj);
							found = true;
						}
					}
				}
			}
			return found;
		}

		/// <summary>
		/// Resolves the target by path first. For this kernel, the switch maps a property ID to a
		/// scalar property and returns it boxed, and an unknown ID gives null. For a child target,
		/// the request goes to that child's GetValue with the same path and ID. Null means either
		/// no match for the path or an unknown ID.
		/// </summary>
		public virtual object GetValue(CLocationID locationid, UInt32 propertyid)
		{
			object retObj = null;
			object targetObj = this.GetLocalObject(locationid);

			if(targetObj != null)
			{
				if(targetObj is CKernel)
				{
					switch (propertyid)
					{
						case 0:
							retObj = this.Name;
							break;
						case 154:
							retObj = this.ID;
							break;
						case 65765:
							retObj = this.StackName;
							break;
						case 65766:
							retObj = this.SolutionName;
							break;
						case 65767:
							retObj = this.Description;
							break;
						case 65768:
							retObj = this.Author;
							break;
						case 65769:
							retObj = this.MajorVersion;
							break;
						case 65770:
							retObj = this.MinorVersion;
							break;
						case 65771:
							retObj = this.NextPhysRoomID;
							break;
						case 65772:
							retObj = this.NextDeviceID;
							break;
						case 65773:
							retObj = this.NextKernelRoomChannelID;
							break;
						case 65774:
							retObj = this.NextPLinkDeviceID;
							break;
						case 65775:
							retObj = this.NextGPIOPinID;
							break;
						case 65776:
							retObj = this.NextDevicePoolResourceID;
							break;
					}
				}
				// These type tests are not exclusive: every test runs, and if an object matches
				// more than one, the last match sets retObj.
				if(targetObj is CBeamFormingMicrophone) 
				{
					retObj = ((CBeamFormingMicrophone)targetObj).GetValue(locationid,propertyid);
				}
				if(targetObj is CGRDevice) 
				{
					retObj = ((CGRDevice)targetObj).GetValue(locationid,propertyid);
				}
				if(targetObj is CCobraNet) 
				{
					retObj = ((CCobraNet)targetObj).GetValue(locationid,propertyid);
				}
				if(targetObj is CPhysicalRoom) 
				{
					retObj = ((CPhysicalRoom)targetObj).GetValue(locationid,propertyid);
				}
				if(targetObj is CPhysicalRoom) 
				{
					retObj = ((CPhysicalRoom)targetObj).GetValue(locationid,propertyid);
				}
				if(targetObj is CDanteInput) 
				{
					retObj = ((CDanteInput)targetObj).GetValue(locationid,propertyid);
				}
				if(targetObj is CConnectorsInUse) 
				{
					retObj = ((CConnectorsInUse)targetObj).GetValue(locationid,propertyid);
				}
				if(targetObj is CDevicePoolResource) 
				{
					retObj = ((CDevicePoolResource)targetObj).GetValue(locationid,propertyid);
				}
				if(targetObj is CChannelConnector) 
				{
					retObj = ((CChannelConnector)targetObj).GetValue(locationid,propertyid);
				}
				if(targetObj is CPLinkDeviceAllocation) 
				{
					retObj = ((CPLinkDeviceAllocation)targetObj).GetValue(locationid,propertyid);
				}
				if(targetObj is CGPIOPin) 
				{
					retObj = ((CGPIOPin)targetObj).GetValue(locationid,propertyid);
				}
				if(targetObj is CKernelRoomChannel) 
				{
					retObj = ((CKernelRoomChannel)targetObj).GetValue(locationid,propertyid);
				}
				if(targetObj is CStackSettings) 
				{
					retObj = ((CStackSettings)targetObj).GetValue(locationid,propertyid);
				}
				if(targetObj is CControllerAllocationObj) 
				{
					retObj = ((CControllerAllocationObj)targetObj).GetValue(locationid,propertyid);
				}

			}
			return retObj;
		}

		/// <summary>
		/// Resolves the target by path. For this kernel it converts value with Convert.ToString or
		/// Convert.ToUInt32 and assigns through the validating setter. Returns true whenever the
		/// target is this kernel, even if propertyid matches no case or the setter drops the value.
		/// Conversion failures, such as a negative number for a UInt32 field, throw out of this
		/// method. Other targets are passed to their own SetValue by type.
		/// </summary>
		public virtual bool SetValue(CLocationID locationid, UInt32 propertyid, object value)
		{
			bool retValue = false;
			object targetObj = this.GetLocalObject(locationid);

			if(targetObj != null)
			{
				if(targetObj is CKernel)
				{
					switch (propertyid)
					{
						case 0:
							this.Name = Convert.ToString(value);
							break;
						case 154:
							this.ID = Convert.ToUInt32(value);
							break;
						case 65765:
							this.StackName = Convert.ToString(value);
							break;
						case 65766:
							this.SolutionName = Convert.ToString(value);
							break;
						case 65767:
							this.Description = Convert.ToString(value);
							break;
						case 65768:
							this.Author = Convert.ToString(value);
							break;
						case 65769:
							this.MajorVersion = Convert.ToString(value);
							break;
						case 65770:
							this.MinorVersion = Convert.ToString(value);
							break;
						case 65771:
							this.NextPhysRoomID = Convert.ToUInt32(value);
							break;
						case 65772:
							this.NextDeviceID = Convert.ToUInt32(value);
							break;
						case 65773:
							this.NextKernelRoomChannelID = Convert.ToUInt32(value);
							break;
						case 65774:
							this.NextPLinkDeviceID = Convert.ToUInt32(value);
							break;
						case 65775:
							this.NextGPIOPinID = Convert.ToUInt32(value);
							break;
						case 65776:
							this.NextDevicePoolResourceID = Convert.ToUInt32(value);
							break;

					}
					// Set even when no case matched or the setter kept the old value, so true here
					// only means the path resolved to this kernel.
					retValue = true;
					
				}
				else
				{
				// Each matching type test calls SetValue on the target. A type listed several
				// times is called once per listing, and the result of the last call is the one
				// returned.
				if(targetObj is CBeamFormingMicrophone) 
				{
					retValue = ((CBeamFormingMicrophone)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CGate) 
				{
					retValue = ((CGate)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CNoiseCancellation) 
				{
					retValue = ((CNoiseCancellation)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CGRDevice) 
				{
					retValue = ((CGRDevice)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CEthernetValues) 
				{
					retValue = ((CEthernetValues)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CSerialPort) 
				{
					retValue = ((CSerialPort)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CDanteCardInfo) 
				{
					retValue = ((CDanteCardInfo)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CCobraNet) 
				{
					retValue = ((CCobraNet)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CPhysicalRoom) 
				{
					retValue = ((CPhysicalRoom)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CTimedEvent) 
				{
					retValue = ((CTimedEvent)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CVirtualReference) 
				{
					retValue = ((CVirtualReference)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CCommand) 
				{
					retValue = ((CCommand)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CSubroom) 
				{
					retValue = ((CSubroom)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CAudioConfiguration) 
				{
					retValue = ((CAudioConfiguration)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CPreset) 
				{
					retValue = ((CPreset)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CIDList) 
				{
					retValue = ((CIDList)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CIDList) 
				{
					retValue = ((CIDList)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CIDList) 
				{
					retValue = ((CIDList)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CIDList) 
				{
					retValue = ((CIDList)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CIDList) 
				{
					retValue = ((CIDList)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CPhysicalComponent) 
				{
					retValue = ((CPhysicalComponent)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CDivider) 
				{
					retValue = ((CDivider)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CComponentGroup) 
				{
					retValue = ((CComponentGroup)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CIDList) 
				{
					retValue = ((CIDList)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CLogicalComponent) 
				{
					retValue = ((CLogicalComponent)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CRoomChannel) 
				{
					retValue = ((CRoomChannel)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CDeviceResource) 
				{
					retValue = ((CDeviceResource)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CGPIOPin) 
				{
					retValue = ((CGPIOPin)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CGPIOPin) 
				{
					retValue = ((CGPIOPin)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CGatingGroup) 
				{
					retValue = ((CGatingGroup)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CMacro) 
				{
					retValue = ((CMacro)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CCommand) 
				{
					retValue = ((CCommand)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CCommandString) 
				{
					retValue = ((CCommandString)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CController) 
				{
					retValue = ((CController)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CPhysicalRoom) 
				{
					retValue = ((CPhysicalRoom)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CTimedEvent) 
				{
					retValue = ((CTimedEvent)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CVirtualReference) 
				{
					retValue = ((CVirtualReference)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CCommand) 
				{
					retValue = ((CCommand)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CSubroom) 
				{
					retValue = ((CSubroom)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CAudioConfiguration) 
				{
					retValue = ((CAudioConfiguration)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CPreset) 
				{
					retValue = ((CPreset)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CIDList) 
				{
					retValue = ((CIDList)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CIDList) 
				{
					retValue = ((CIDList)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CIDList) 
				{
					retValue = ((CIDList)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CIDList) 
				{
					retValue = ((CIDList)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CIDList) 
				{
					retValue = ((CIDList)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CPhysicalComponent) 
				{
					retValue = ((CPhysicalComponent)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CDivider) 
				{
					retValue = ((CDivider)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CComponentGroup) 
				{
					retValue = ((CComponentGroup)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CIDList) 
				{
					retValue = ((CIDList)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CLogicalComponent) 
				{
					retValue = ((CLogicalComponent)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CRoomChannel) 
				{
					retValue = ((CRoomChannel)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CDeviceResource) 
				{
					retValue = ((CDeviceResource)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CGPIOPin) 
				{
					retValue = ((CGPIOPin)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CGPIOPin) 
				{
					retValue = ((CGPIOPin)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CGatingGroup) 
				{
					retValue = ((CGatingGroup)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CMacro) 
				{
					retValue = ((CMacro)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CCommand) 
				{
					retValue = ((CCommand)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CCommandString) 
				{
					retValue = ((CCommandString)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CController) 
				{
					retValue = ((CController)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CDanteInput) 
				{
					retValue = ((CDanteInput)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CConnectorsInUse) 
				{
					retValue = ((CConnectorsInUse)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CDevicePoolResource) 
				{
					retValue = ((CDevicePoolResource)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CChannelConnector) 
				{
					retValue = ((CChannelConnector)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CPLinkDeviceAllocation) 
				{
					retValue = ((CPLinkDeviceAllocation)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CGPIOPin) 
				{
					retValue = ((CGPIOPin)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CKernelRoomChannel) 
				{
					retValue = ((CKernelRoomChannel)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CStackSettings) 
				{
					retValue = ((CStackSettings)targetObj).SetValue(locationid,propertyid, value);
				}
				if(targetObj is CControllerAllocationObj) 
				{
					retValue = ((CControllerAllocationObj)targetObj).SetValue(locationid,propertyid, value);
				}

				}
			}
			return retValue;
		}

		/// <summary>
		/// Asks the children in a fixed order, from BeamFormingMicrophones to
		/// ControllerAllocationObjArray in declaration order, with SystemRoom after PhysicalRooms
		/// and StackSettingsObj after KernelRoomChannels. It returns the first non-null answer.
		/// Each if guards the next search, so the walk ends at the first hit; the result is null
		/// when no child claims the path.
		/// </summary>
		protected virtual object GetLocalObjectFromChild(CLocationID locationid)
		{
			object foundObj = null;
			
			if (foundObj == null)
			for (int i = 0; i < _BeamFormingMicrophones.Length; i++)
			{
				foundObj = _BeamFormingMicrophones[i].GetLocalObject(locationid);
				if (foundObj != null)
					break;
			}
			if (foundObj == null)
			for (int i = 0; i < _Devices.Length; i++)
			{
				foundObj = _Devices[i].GetLocalObject(locationid);
				if (foundObj != null)
					break;
			}
			if (foundObj == null)
			for (int i = 0; i < _CobraNets.Length; i++)
			{
				foundObj = _CobraNets[i].GetLocalObject(locationid);
				if (foundObj != null)
					break;
			}
			if (foundObj == null)
			for (int i = 0; i < _PhysicalRooms.Length; i++)
			{
				foundObj = _PhysicalRooms[i].GetLocalObject(locationid);
				if (foundObj != null)
					break;
			}
			// A single child is asked once rather than looped over.
			if (foundObj == null)
				foundObj = _SystemRoom.GetLocalObject(locationid);
			if (foundObj == null)
			for (int i = 0; i < _DanteBoxes.Length; i++)
			{
				foundObj = _DanteBoxes[i].GetLocalObject(locationid);
				if (foundObj != null)
					break;
			}
			if (foundObj == null)
			for (int i = 0; i < _ConnectorsInUseArray.Length; i++)
			{
				foundObj = _ConnectorsInUseArray[i].GetLocalObject(locationid);
				if (foundObj != null)
					break;
			}
			if (foundObj == null)
			for (int i = 0; i < _DevicePoolResources.Length; i++)
			{
				foundObj = _DevicePoolResources[i].GetLocalObject(locationid);
				if (foundObj != null)
					break;
			}
			if (foundObj == null)
			for (int i = 0; i < _AllocatedConnectors.Length; i++)
			{
				foundObj = _AllocatedConnectors[i].GetLocalObject(locationid);
				if (foundObj != null)
					break;
			}
			if (foundObj == null)
			for (int i = 0; i < _PLinkDeviceAllocations.Length; i++)
			{
				foundObj = _PLinkDeviceAllocations[i].GetLocalObject(locationid);
				if (foundObj != null)
					break;
			}
			if (foundObj == null)
			for (int i = 0; i < _GPIOPins.Length; i++)
			{
				foundObj = _GPIOPins[i].GetLocalObject(locationid);
				if (foundObj != null)
					break;
			}
			if (foundObj == null)
			for (int i = 0; i < _KernelRoomChannels.Length; i++)
			{
				foundObj = _KernelRoomChannels[i].GetLocalObject(locationid);
				if (foundObj != null)
					break;
			}
			if (foundObj == null)
				foundObj = _StackSettingsObj.GetLocalObject(locationid);
			if (foundObj == null)
			for (int i = 0; i < _ControllerAllocationObjArray.Length; i++)
			{
				foundObj = _ControllerAllocationObjArray[i].GetLocalObject(locationid);
				if (foundObj != null)
					break;
			}
			
			return foundObj;
		}

		/// <summary>
		/// Same order and first-hit rule as GetLocalObjectFromChild, but it stops at the first
		/// child whose SetLocalObject returns true. Returns false when no child accepts the path
		/// and object.
		/// </summary>
		protected virtual bool SetLocalObjectToChild(CLocationID locationid,object obj)
		{
			bool setValue = false;
			
			if (!setValue)
			for (int i = 0; i < _BeamFormingMicrophones.Length; i++)
			{
				setValue = _BeamFormingMicrophones[i].SetLocalObject(locationid,obj);
				if (setValue)
					break;
			}
			if (!setValue)
			for (int i = 0; i < _Devices.Length; i++)
			{
				setValue = _Devices[i].SetLocalObject(locationid,obj);
				if (setValue)
					break;
			}
			if (!setValue)
			for (int i = 0; i < _CobraNets.Length; i++)
			{
				setValue = _CobraNets[i].SetLocalObject(locationid,obj);
				if (setValue)
					break;
			}
			if (!setValue)
			for (int i = 0; i < _PhysicalRooms.Length; i++)
			{
				setValue = _PhysicalRooms[i].SetLocalObject(locationid,obj);
				if (setValue)
					break;
			}
			if (!setValue)
				setValue = _SystemRoom.SetLocalObject(locationid,obj);
			if (!setValue)
			for (int i = 0; i < _DanteBoxes.Length; i++)
			{
				setValue = _DanteBoxes[i].SetLocalObject(locationid,obj);
				if (setValue)
					break;
			}
			if (!setValue)
			for (int i = 0; i < _ConnectorsInUseArray.Length; i++)
			{
				setValue = _ConnectorsInUseArray[i].SetLocalObject(locationid,obj);
				if (setValue)
					break;
			}
			if (!setValue)
			for (int i = 0; i < _DevicePoolResources.Length; i++)
			{
				setValue = _DevicePoolResources[i].SetLocalObject(locationid,obj);
				if (setValue)
					break;
			}
			if (!setValue)
			for (int i = 0; i < _AllocatedConnectors.Length; i++)
			{
				setValue = _AllocatedConnectors[i].SetLocalObject(locationid,obj);
				if (setValue)
					break;
			}
			if (!setValue)
			for (int i = 0; i < _PLinkDeviceAllocations.Length; i++)
			{
				setValue = _PLinkDeviceAllocations[i].SetLocalObject(locationid,obj);
				if (setValue)
					break;
			}
			if (!setValue)
			for (int i = 0; i < _GPIOPins.Length; i++)
			{
				setValue = _GPIOPins[i].SetLocalObject(locationid,obj);
				if (setValue)
					break;
			}
			if (!setValue)
			for (int i = 0; i < _KernelRoomChannels.Length; i++)
			{
				setValue = _KernelRoomChannels[i].SetLocalObject(locationid,obj);
				if (setValue)
					break;
			}
			if (!setValue)
				setValue = _StackSettingsObj.SetLocalObject(locationid,obj);
			if (!setValue)
			for (int i = 0; i < _ControllerAllocationObjArray.Length; i++)
			{
				setValue = _ControllerAllocationObjArray[i].SetLocalObject(locationid,obj);
				if (setValue)
					break;
			}
			
			return setValue;
		}

		/// <summary>
		/// Raised only through OnPropertyChanged, so the _SendNotification gate applies to every
		/// event.
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises the event only when there is a subscriber and _SendNotification is on;
		/// SetPayloadData turns the flag off for a silent load.
		/// </summary>
		protected virtual void OnPropertyChanged(string name)
		{
			if (PropertyChanged != null && _SendNotification)
				PropertyChanged(this, new PropertyChangedEventArgs(name));
		}
		#endregion
		
		/// <summary>
		/// A single switch for every OnPropertyChanged call on this instance. It starts true, and
		/// within this class only SetPayloadData changes it.
		/// </summary>
		private bool _SendNotification = true;
	}
}
