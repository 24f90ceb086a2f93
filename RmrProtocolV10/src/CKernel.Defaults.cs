/*
 * Holds fixed metadata for the kernel's ID counters and its locate timeout, and resets a kernel
 * instance to its starting state. Each metadata entry is a static getter that returns a constant,
 * grouped by property with the suffixes _Max, _Min, _Default, _Increment, _Precision, _ReadOnly,
 * _ArrayCount, _Description and _PropertyID. SetDefaultValues sets the scalar members to literals
 * that match those _Default getters, replaces each collection with a new empty array, and resets
 * the nested single objects in place. Those nested objects must already exist before the call,
 * because the method calls SetDefaultValues on them and never creates them.
 */
using System;
using RmrProtocol_V10;
using System.ComponentModel;
using System.Xml.Serialization;

namespace RmrProtocol_V10
{
	public partial class CKernel : IRRoomRObj, INotifyPropertyChanged
	{
		/// <summary>
		/// These getters take no instance and return the same constant on every call, so callers
		/// can read the ranges and descriptions without a kernel object.
		/// </summary>
		public static byte NextNewDeviceID_Precision { get { return 1; } }
		public static bool NextNewDeviceID_ReadOnly { get { return false; } }
		public static UInt32 NextNewDeviceID_ArrayCount { get { return 0; } }
		public static String NextNewDeviceID_Description { get { return "ID for next new Device"; } }
		/// <summary>
		/// The PropertyID values in this file are all different from one another. Each property
		/// keeps the same value in every one of its getters.
		/// </summary>
		public static UInt32 NextNewDeviceID_PropertyID { get { return 65772; } }
		/// <summary>
		/// 4294967295 is UInt32.MaxValue, so with Min 0 this counter may take any unsigned 32-bit
		/// value. Increment 1 means it steps one unit at a time.
		/// </summary>
		public static UInt32 NextKernelRoomChannelID_Max { get { return 4294967295; } }
		public static UInt32 NextKernelRoomChannelID_Min { get { return 0; } }
		public static UInt32 NextKernelRoomChannelID_Default { get { return 0; } }
		public static UInt32 NextKernelRoomChannelID_Increment { get { return 1; } }
		public static byte NextKernelRoomChannelID_Precision { get { return 1; } }
		public static bool NextKernelRoomChannelID_ReadOnly { get { return false; } }
		public static UInt32 NextKernelRoomChannelID_ArrayCount { get { return 0; } }
		public static String NextKernelRoomChannelID_Description { get { return "ID is a value that will uniquely identify an object."; } }
		/// <summary>
		/// This is the next PropertyID after NextNewDeviceID's 65772, and the numbering continues
		/// to 65776 for the next three properties. After that the values jump, for example to
		/// 65994.
		/// </summary>
		public static UInt32 NextKernelRoomChannelID_PropertyID { get { return 65773; } }
		public static UInt32 NextBeamForm2DevicePropsID_Max { get { return 4294967295; } }
		public static UInt32 NextBeamForm2DevicePropsID_Min { get { return 0; } }
		public static UInt32 NextBeamForm2DevicePropsID_Default { get { return 0; } }
		public static UInt32 NextBeamForm2DevicePropsID_Increment { get { return 1; } }
		public static byte NextBeamForm2DevicePropsID_Precision { get { return 1; } }
		public static bool NextBeamForm2DevicePropsID_ReadOnly { get { return false; } }
		public static UInt32 NextBeamForm2DevicePropsID_ArrayCount { get { return 0; } }
		public static String NextBeamForm2DevicePropsID_Description { get { return "ID of the next BeamForm2Device object that is created"; } }
		public static UInt32 NextBeamForm2DevicePropsID_PropertyID { get { return 65774; } }
		public static UInt32 NextGPIOPinID_Max { get { return 4294967295; } }
		public static UInt32 NextGPIOPinID_Min { get { return 0; } }
		public static UInt32 NextGPIOPinID_Default { get { return 0; } }
		public static UInt32 NextGPIOPinID_Increment { get { return 1; } }
		public static byte NextGPIOPinID_Precision { get { return 1; } }
		public static bool NextGPIOPinID_ReadOnly { get { return false; } }
		public static UInt32 NextGPIOPinID_ArrayCount { get { return 0; } }
		public static String NextGPIOPinID_Description { get { return "ID is a value that will uniquely identify an object."; } }
		public static UInt32 NextGPIOPinID_PropertyID { get { return 65775; } }
		/// <summary>
		/// This has the same 0 to UInt32.MaxValue range as the counters above, with Default 0, and
		/// SetDefaultValues also starts it at 0.
		/// </summary>
		public static UInt32 NextDevicePoolResourceID_Max { get { return 4294967295; } }
		public static UInt32 NextDevicePoolResourceID_Min { get { return 0; } }
		public static UInt32 NextDevicePoolResourceID_Default { get { return 0; } }
		public static UInt32 NextDevicePoolResourceID_Increment { get { return 1; } }
		public static byte NextDevicePoolResourceID_Precision { get { return 1; } }
		public static bool NextDevicePoolResourceID_ReadOnly { get { return false; } }
		public static UInt32 NextDevicePoolResourceID_ArrayCount { get { return 0; } }
		public static String NextDevicePoolResourceID_Description { get { return "ID is a value that will uniquely identify an object."; } }
		public static UInt32 NextDevicePoolResourceID_PropertyID { get { return 65776; } }
		public static UInt32 NextSystemPoolResourceID_Max { get { return 4294967295; } }
		/// <summary>
		/// Unlike the counters above, this one has Min 1 and Default 1, so 0 lies outside its
		/// declared range. SetDefaultValues starts it at 1 to stay inside that range.
		/// </summary>
		public static UInt32 NextSystemPoolResourceID_Min { get { return 1; } }
		public static UInt32 NextSystemPoolResourceID_Default { get { return 1; } }
		public static UInt32 NextSystemPoolResourceID_Increment { get { return 1; } }
		public static byte NextSystemPoolResourceID_Precision { get { return 1; } }
		public static bool NextSystemPoolResourceID_ReadOnly { get { return false; } }
		public static UInt32 NextSystemPoolResourceID_ArrayCount { get { return 0; } }
		public static String NextSystemPoolResourceID_Description { get { return "ID is a value that will uniquely identify a SystemPoolResource."; } }
		public static UInt32 NextSystemPoolResourceID_PropertyID { get { return 65994; } }
		public static UInt32 NextUserDefinedProjectPropID_Max { get { return 4294967295; } }
		/// <summary>
		/// Same pattern as NextSystemPoolResourceID: the minimum and the default are both 1, and
		/// the reset value below is 1.
		/// </summary>
		public static UInt32 NextUserDefinedProjectPropID_Min { get { return 1; } }
		public static UInt32 NextUserDefinedProjectPropID_Default { get { return 1; } }
		public static UInt32 NextUserDefinedProjectPropID_Increment { get { return 1; } }
		public static byte NextUserDefinedProjectPropID_Precision { get { return 1; } }
		public static bool NextUserDefinedProjectPropID_ReadOnly { get { return false; } }
		public static UInt32 NextUserDefinedProjectPropID_ArrayCount { get { return 0; } }
		public static String NextUserDefinedProjectPropID_Description { get { return "Next User Defined project property object id"; } }
		public static UInt32 NextUserDefinedProjectPropID_PropertyID { get { return 66055; } }
		public static UInt32 NextProjectNoteID_Max { get { return 4294967295; } }
		/// <summary>
		/// The project note counter also starts at 1. Its range is 1 to 4294967295.
		/// </summary>
		public static UInt32 NextProjectNoteID_Min { get { return 1; } }
		public static UInt32 NextProjectNoteID_Default { get { return 1; } }
		public static UInt32 NextProjectNoteID_Increment { get { return 1; } }
		public static byte NextProjectNoteID_Precision { get { return 1; } }
		public static bool NextProjectNoteID_ReadOnly { get { return false; } }
		public static UInt32 NextProjectNoteID_ArrayCount { get { return 0; } }
		public static String NextProjectNoteID_Description { get { return "Next Project Note ID"; } }
		public static UInt32 NextProjectNoteID_PropertyID { get { return 66056; } }
		public static UInt32 NextCardID_Max { get { return 4294967295; } }
		/// <summary>
		/// Min is 0 but Default is 1. So 0 is a legal value, yet a freshly reset kernel starts this
		/// counter at 1, as SetDefaultValues does.
		/// </summary>
		public static UInt32 NextCardID_Min { get { return 0; } }
		public static UInt32 NextCardID_Default { get { return 1; } }
		public static UInt32 NextCardID_Increment { get { return 1; } }
		public static byte NextCardID_Precision { get { return 1; } }
		public static bool NextCardID_ReadOnly { get { return false; } }
		public static UInt32 NextCardID_ArrayCount { get { return 0; } }
		public static String NextCardID_Description { get { return "Next add in GR card ID"; } }
		public static UInt32 NextCardID_PropertyID { get { return 66057; } }
		public static UInt32 NextOutputRefCustomTrackerID_Max { get { return 4294967295; } }
		/// <summary>
		/// This is back to the 0-based pattern: Min 0, Default 0, and SetDefaultValues resets it to
		/// 0.
		/// </summary>
		public static UInt32 NextOutputRefCustomTrackerID_Min { get { return 0; } }
		public static UInt32 NextOutputRefCustomTrackerID_Default { get { return 0; } }
		public static UInt32 NextOutputRefCustomTrackerID_Increment { get { return 1; } }
		public static byte NextOutputRefCustomTrackerID_Precision { get { return 1; } }
		public static bool NextOutputRefCustomTrackerID_ReadOnly { get { return false; } }
		public static UInt32 NextOutputRefCustomTrackerID_ArrayCount { get { return 0; } }
		public static String NextOutputRefCustomTrackerID_Description { get { return "Next outputRef custom tracker object id"; } }
		public static UInt32 NextOutputRefCustomTrackerID_PropertyID { get { return 66083; } }
		/// <summary>
		/// This is the only entry here with a narrow range, 1 to 60. Its default of 30 lies in the
		/// middle, and it steps by 1. A value below 1 or above 60 is outside the declared range.
		/// </summary>
		public static UInt32 LocateTimeout_Max { get { return 60; } }
		public static UInt32 LocateTimeout_Min { get { return 1; } }
		public static UInt32 LocateTimeout_Default { get { return 30; } }
		public static UInt32 LocateTimeout_Increment { get { return 1; } }
		public static byte LocateTimeout_Precision { get { return 1; } }
		public static bool LocateTimeout_ReadOnly { get { return false; } }
		public static UInt32 LocateTimeout_ArrayCount { get { return 0; } }
		public static String LocateTimeout_Description { get { return "Property for the Locate command time out"; } }
		public static UInt32 LocateTimeout_PropertyID { get { return 66289; } }
		/// <summary>
		/// Min 0 and Default 0 match the reset value of NextCTBeamForm2DevicePropsID in
		/// SetDefaultValues.
		/// </summary>
		public static UInt32 NextCTBeamForm2DevicePropsID_Max { get { return 4294967295; } }
		public static UInt32 NextCTBeamForm2DevicePropsID_Min { get { return 0; } }
		public static UInt32 NextCTBeamForm2DevicePropsID_Default { get { return 0; } }
		public static UInt32 NextCTBeamForm2DevicePropsID_Increment { get { return 1; } }
		public static byte NextCTBeamForm2DevicePropsID_Precision { get { return 1; } }
		public static bool NextCTBeamForm2DevicePropsID_ReadOnly { get { return false; } }
		public static UInt32 NextCTBeamForm2DevicePropsID_ArrayCount { get { return 0; } }
		public static String NextCTBeamForm2DevicePropsID_Description { get { return "ID of the next BeamForm2Device object that is created"; } }
		public static UInt32 NextCTBeamForm2DevicePropsID_PropertyID { get { return 66297; } }
		/// <summary>
		/// Same 0-based range and default as the other BeamForm2 counters. Its PropertyID is 66307.
		/// </summary>
		public static UInt32 NextCTDanteBeamForm2DevicePropsID_Max { get { return 4294967295; } }
		public static UInt32 NextCTDanteBeamForm2DevicePropsID_Min { get { return 0; } }
		public static UInt32 NextCTDanteBeamForm2DevicePropsID_Default { get { return 0; } }
		public static UInt32 NextCTDanteBeamForm2DevicePropsID_Increment { get { return 1; } }
		public static byte NextCTDanteBeamForm2DevicePropsID_Precision { get { return 1; } }
		public static bool NextCTDanteBeamForm2DevicePropsID_ReadOnly { get { return false; } }
		public static UInt32 NextCTDanteBeamForm2DevicePropsID_ArrayCount { get { return 0; } }
		public static String NextCTDanteBeamForm2DevicePropsID_Description { get { return "ID of the next BeamForm2Device object that is created"; } }
		public static UInt32 NextCTDanteBeamForm2DevicePropsID_PropertyID { get { return 66307; } }
		/// <summary>
		/// Last metadata group in this file. Its Default of 0 matches the final scalar reset in
		/// SetDefaultValues.
		/// </summary>
		public static UInt32 NextBluetoothDevicePropsID_Max { get { return 4294967295; } }
		public static UInt32 NextBluetoothDevicePropsID_Min { get { return 0; } }
		public static UInt32 NextBluetoothDevicePropsID_Default { get { return 0; } }
		public static UInt32 NextBluetoothDevicePropsID_Increment { get { return 1; } }
		public static byte NextBluetoothDevicePropsID_Precision { get { return 1; } }
		public static bool NextBluetoothDevicePropsID_ReadOnly { get { return false; } }
		public static UInt32 NextBluetoothDevicePropsID_ArrayCount { get { return 0; } }
		public static String NextBluetoothDevicePropsID_Description { get { return "ID of the next BeamForm2Device object that is created"; } }
		public static UInt32 NextBluetoothDevicePropsID_PropertyID { get { return 66308; } }
		/// <summary>
		/// Virtual, so a derived class can replace or extend the reset. Steps run in a fixed order:
		/// strings first, then the ID counters and timeout, then each collection and nested object
		/// in turn. Calling it again gives the same result, because every collection is rebuilt
		/// from zero and every nested object is reset again.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			// Text members are reset to empty strings, not null.
			Name = "";
			// The kernel's own ID goes back to 0.
			ID = 0;
			StackName = "";
			SolutionName = "";
			Description = "";
			Author = "";
			MajorVersion = "";
			MinorVersion = "";
			// NextPhysRoomID is also reset to 0 here, together with the counters that have
			// metadata above.
			NextPhysRoomID = 0;
			// These literals repeat the _Default getters: NextSystemPoolResourceID 1, NextCardID 1
			// and LocateTimeout 30 match their getters' values. The two are separate constants, so
			// changing a default in one place does not change the other.
			NextNewDeviceID = 0;
			NextKernelRoomChannelID = 0;
			NextBeamForm2DevicePropsID = 0;
			NextGPIOPinID = 0;
			NextDevicePoolResourceID = 0;
			// The first counter here that resets to 1 rather than 0. This keeps it at or above
			// NextSystemPoolResourceID_Min.
			NextSystemPoolResourceID = 1;
			NextUserDefinedProjectPropID = 1;
			NextProjectNoteID = 1;
			NextCardID = 1;
			NextOutputRefCustomTrackerID = 0;
			// 30 equals LocateTimeout_Default and lies within the 1 to 60 range.
			LocateTimeout = 30;
			NextCTBeamForm2DevicePropsID = 0;
			NextCTDanteBeamForm2DevicePropsID = 0;
			NextBluetoothDevicePropsID = 0;

			// Each collection is reset the same way: the count is set, an array of that length is
			// created, and the loop fills each slot with a new object whose ID is its index. The
			// count is 0 here, so the array is empty and the loop body never runs. With a count of
			// 3, the slots would get IDs 0, 1 and 2.
			_BeamFormingMicrophonesCount = 0;
			BeamFormingMicrophones = new CBeamFormingMicrophone[( int ) _BeamFormingMicrophonesCount];
			// The loop bound reads the backing field _BeamFormingMicrophones, while the array was
			// assigned through the BeamFormingMicrophones property. The loop therefore relies on
			// that assignment having stored the new array in the field.
			for( int x = 0; x < _BeamFormingMicrophones.Length; x++ )
			{
				BeamFormingMicrophones[x] = new CBeamFormingMicrophone();
				// The int index is cast to UInt32 because IDs are unsigned. The index starts at 0,
				// so the cast never sees a negative value.
				BeamFormingMicrophones[x].ID = (UInt32)x;
			}

			_DevicesCount = 0;
			// Devices are reset by the same count, create and fill pattern, so the kernel ends up
			// with no devices.
			Devices = new CGRDevice[( int ) _DevicesCount];
			for( int x = 0; x < _Devices.Length; x++ )
			{
				Devices[x] = new CGRDevice();
				Devices[x].ID = (UInt32)x;
			}

			// LocationID is reset in place rather than replaced. It must be non-null here, or the
			// call throws a NullReferenceException.
			LocationID.SetDefaultValues();

			_PhysicalRoomsCount = 0;
			PhysicalRooms = new CPhysicalRoom[( int ) _PhysicalRoomsCount];
			for( int x = 0; x < _PhysicalRooms.Length; x++ )
			{
				PhysicalRooms[x] = new CPhysicalRoom();
				PhysicalRooms[x].ID = (UInt32)x;
			}

			// SystemRoom is reset first and then given ID 1. Setting the ID after the reset
			// matters, because any ID the reset writes would otherwise override the 1.
			SystemRoom.SetDefaultValues();
			SystemRoom.ID = 1;

			_DanteBoxesCount = 0;
			// Dante inputs go back to an empty array under the same pattern.
			DanteBoxes = new CDanteInput[( int ) _DanteBoxesCount];
			for( int x = 0; x < _DanteBoxes.Length; x++ )
			{
				DanteBoxes[x] = new CDanteInput();
				DanteBoxes[x].ID = (UInt32)x;
			}

			_ConnectorsInUseArrayCount = 0;
			// Connector-in-use records are cleared to an empty array.
			ConnectorsInUseArray = new CConnectorsInUse[( int ) _ConnectorsInUseArrayCount];
			for( int x = 0; x < _ConnectorsInUseArray.Length; x++ )
			{
				ConnectorsInUseArray[x] = new CConnectorsInUse();
				ConnectorsInUseArray[x].ID = (UInt32)x;
			}

			_DevicePoolResourcesCount = 0;
			// Device pool resources start empty. NextDevicePoolResourceID, reset to 0 above, is
			// the counter with metadata for this kind of object.
			DevicePoolResources = new CDevicePoolResource[( int ) _DevicePoolResourcesCount];
			for( int x = 0; x < _DevicePoolResources.Length; x++ )
			{
				DevicePoolResources[x] = new CDevicePoolResource();
				DevicePoolResources[x].ID = (UInt32)x;
			}
			_AllocatedConnectorsCount = 0;
			// Allocated connectors are cleared the same way.
			AllocatedConnectors = new CChannelConnector[( int ) _AllocatedConnectorsCount];
			for( int x = 0; x < _AllocatedConnectors.Length; x++ )
			{
				AllocatedConnectors[x] = new CChannelConnector();
				AllocatedConnectors[x].ID = (UInt32)x;
			}

			_PLinkDeviceAllocationsCount = 0;
			// PLink device allocations are emptied.
			PLinkDeviceAllocations = new CPLinkDeviceAllocation[( int ) _PLinkDeviceAllocationsCount];
			for( int x = 0; x < _PLinkDeviceAllocations.Length; x++ )
			{
				PLinkDeviceAllocations[x] = new CPLinkDeviceAllocation();
				PLinkDeviceAllocations[x].ID = (UInt32)x;
			}

			_GPIOPinsCount = 0;
			// GPIO pins start empty, alongside NextGPIOPinID reset to 0.
			GPIOPins = new CGPIOPin[( int ) _GPIOPinsCount];
			for( int x = 0; x < _GPIOPins.Length; x++ )
			{
				GPIOPins[x] = new CGPIOPin();
				GPIOPins[x].ID = (UInt32)x;
			}

			_KernelRoomChannelsCount = 0;
			// Kernel room channels start empty, alongside NextKernelRoomChannelID reset to 0.
			KernelRoomChannels = new CKernelRoomChannel[( int ) _KernelRoomChannelsCount];
			for( int x = 0; x < _KernelRoomChannels.Length; x++ )
			{
				KernelRoomChannels[x] = new CKernelRoomChannel();
				KernelRoomChannels[x].ID = (UInt32)x;
			}
			// Like SystemRoom, StackSettingsObj is reset in place and then forced to ID 1, so it
			// must already exist.
			StackSettingsObj.SetDefaultValues();
			StackSettingsObj.ID = 1;

			_ControllerAllocationObjArrayCount = 0;
			// Controller allocations are emptied.
			ControllerAllocationObjArray = new CControllerAllocationObj[( int ) _ControllerAllocationObjArrayCount];
			for( int x = 0; x < _ControllerAllocationObjArray.Length; x++ )
			{
				ControllerAllocationObjArray[x] = new CControllerAllocationObj();
				ControllerAllocationObjArray[x].ID = (UInt32)x;
			}

			_DeviceCardPairArrayCount = 0;
			DeviceCardPairArray = new CDeviceCardPair[( int ) _DeviceCardPairArrayCount];
			for( int x = 0; x < _DeviceCardPairArray.Length; x++ )
			{
				// Unlike the other loops, this one assigns no ID to each new CDeviceCardPair, so
				// each element keeps whatever ID its constructor gives, if the type has one.
				DeviceCardPairArray[x] = new CDeviceCardPair();
			}

			_DevCardArrayCount = 0;
			// Device card entries start empty, while NextCardID starts at 1, not 0.
			DevCardArray = new CDevCard[( int ) _DevCardArrayCount];
			for( int x = 0; x < _DevCardArray.Length; x++ )
			{
				DevCardArray[x] = new CDevCard();
				DevCardArray[x].ID = (UInt32)x;
			}

			_TimpDevicePropObjsCount = 0;
			// Timp device property objects are emptied under the same pattern.
			TimpDevicePropObjs = new CTimpDeviceProps[( int ) _TimpDevicePropObjsCount];
			for( int x = 0; x < _TimpDevicePropObjs.Length; x++ )
			{
				TimpDevicePropObjs[x] = new CTimpDeviceProps();
				TimpDevicePropObjs[x].ID = (UInt32)x;
			}

			_SystemPoolResourcesCount = 0;
			// System pool resources start empty. The counter for new ones,
			// NextSystemPoolResourceID, was set to 1 above.
			SystemPoolResources = new CSystemPoolResource[( int ) _SystemPoolResourcesCount];
			for( int x = 0; x < _SystemPoolResources.Length; x++ )
			{
				SystemPoolResources[x] = new CSystemPoolResource();
				SystemPoolResources[x].ID = (UInt32)x;
			}

			_BeamForm2DevicePropsCount = 0;
			// BeamForm2 device property objects start empty, alongside NextBeamForm2DevicePropsID
			// reset to 0.
			BeamForm2DeviceProps = new CBeamForm2DeviceProps[( int ) _BeamForm2DevicePropsCount];
			for( int x = 0; x < _BeamForm2DeviceProps.Length; x++ )
			{
				BeamForm2DeviceProps[x] = new CBeamForm2DeviceProps();
				BeamForm2DeviceProps[x].ID = (UInt32)x;
			}

			_UserDefinedProjectPropertiesCount = 0;
			// User-defined project properties start empty. NextUserDefinedProjectPropID starts at
			// 1.
			UserDefinedProjectProperties = new CUserDefinedProjectProperty[( int ) _UserDefinedProjectPropertiesCount];
			for( int x = 0; x < _UserDefinedProjectProperties.Length; x++ )
			{
				UserDefinedProjectProperties[x] = new CUserDefinedProjectProperty();
				UserDefinedProjectProperties[x].ID = (UInt32)x;
			}

			_ProjectNotesCount = 0;
			// Project notes start empty. NextProjectNoteID starts at 1.
			ProjectNotes = new CProjectNote[( int ) _ProjectNotesCount];
			for( int x = 0; x < _ProjectNotes.Length; x++ )
			{
				ProjectNotes[x] = new CProjectNote();
				ProjectNotes[x].ID = (UInt32)x;
			}

			_OutputRefCustomTrackersCount = 0;
			// Output reference custom trackers start empty, alongside NextOutputRefCustomTrackerID
			// reset to 0.
			OutputRefCustomTrackers = new COutputRefCustomTracker[( int ) _OutputRefCustomTrackersCount];
			for( int x = 0; x < _OutputRefCustomTrackers.Length; x++ )
			{
				OutputRefCustomTrackers[x] = new COutputRefCustomTracker();
				OutputRefCustomTrackers[x].ID = (UInt32)x;
			}

			_Dialog20DevicePropsArrayCount = 0;
			// Dialog20 device property objects are emptied.
			Dialog20DevicePropsArray = new CDialog20DeviceProps[( int ) _Dialog20DevicePropsArrayCount];
			for( int x = 0; x < _Dialog20DevicePropsArray.Length; x++ )
			{
				Dialog20DevicePropsArray[x] = new CDialog20DeviceProps();
				Dialog20DevicePropsArray[x].ID = (UInt32)x;
			}

			_CP2USBExpanderDevicePropsArrayCount = 0;
			// CP2 USB expander property objects are emptied.
			CP2USBExpanderDevicePropsArray = new CCP2USBExpanderDeviceProps[( int ) _CP2USBExpanderDevicePropsArrayCount];
			for( int x = 0; x < _CP2USBExpanderDevicePropsArray.Length; x++ )
			{
				CP2USBExpanderDevicePropsArray[x] = new CCP2USBExpanderDeviceProps();
				CP2USBExpanderDevicePropsArray[x].ID = (UInt32)x;
			}

			_CP2GPIOExpanderDevicePropsArrayCount = 0;
			// CP2 GPIO expander property objects are emptied.
			CP2GPIOExpanderDevicePropsArray = new CCP2GPIOExpanderDeviceProps[( int ) _CP2GPIOExpanderDevicePropsArrayCount];
			for( int x = 0; x < _CP2GPIOExpanderDevicePropsArray.Length; x++ )
			{
				CP2GPIOExpanderDevicePropsArray[x] = new CCP2GPIOExpanderDeviceProps();
				CP2GPIOExpanderDevicePropsArray[x].ID = (UInt32)x;
			}

			_HuddleDevicePropsCount = 0;
			// Huddle device property objects are emptied.
			HuddleDeviceProps = new CHuddleDeviceProps[( int ) _HuddleDevicePropsCount];
			for( int x = 0; x < _HuddleDeviceProps.Length; x++ )
			{
				HuddleDeviceProps[x] = new CHuddleDeviceProps();
				HuddleDeviceProps[x].ID = (UInt32)x;
			}

			_CTBeamForm2DevicePropsCount = 0;
			// CT BeamForm2 property objects start empty, matching NextCTBeamForm2DevicePropsID
			// reset to 0.
			CTBeamForm2DeviceProps = new CCTBeamForm2DeviceProps[( int ) _CTBeamForm2DevicePropsCount];
			for( int x = 0; x < _CTBeamForm2DeviceProps.Length; x++ )
			{
				CTBeamForm2DeviceProps[x] = new CCTBeamForm2DeviceProps();
				CTBeamForm2DeviceProps[x].ID = (UInt32)x;
			}

			_CTDanteBeamForm2DevicePropsCount = 0;
			// CT Dante BeamForm2 property objects start empty, matching their counter reset to 0.
			CTDanteBeamForm2DeviceProps = new CCTDanteBeamForm2DeviceProps[( int ) _CTDanteBeamForm2DevicePropsCount];
			for( int x = 0; x < _CTDanteBeamForm2DeviceProps.Length; x++ )
			{
				CTDanteBeamForm2DeviceProps[x] = new CCTDanteBeamForm2DeviceProps();
				CTDanteBeamForm2DeviceProps[x].ID = (UInt32)x;
			}

			_BluetoothDevicePropsCount = 0;
			// Bluetooth device property objects start empty. This is the last collection reset
			// before the version objects.
			BluetoothDeviceProps = new CBluetoothDeviceProps[( int ) _BluetoothDevicePropsCount];
			for( int x = 0; x < _BluetoothDeviceProps.Length; x++ )
			{
				BluetoothDeviceProps[x] = new CBluetoothDeviceProps();
				BluetoothDeviceProps[x].ID = (UInt32)x;
			}

			// OriginalVersion and CurrentVersion are both reset in place and both given ID 1, so a
			// freshly reset kernel has two version objects with the same ID. Both must already
			// exist before the call.
			OriginalVersion.SetDefaultValues();
			OriginalVersion.ID = 1;

			CurrentVersion.SetDefaultValues();
			CurrentVersion.ID = 1;

		}
	}
}
