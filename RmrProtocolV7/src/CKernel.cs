using System;

namespace RmrProtocol_V7
{
    /// <summary>
    /// The kernel of protocol version 7: the stack with its devices, rooms and allocations. Its
    /// payload follows the layout of the current kernel, less the parts version 7 lacks.
    /// </summary>
    public class CKernel : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.Kernel; } }

        public CKernel()
        {
            Property<String>("Name", 0x00000000, "");
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("StackName", 0x000100E5, "");
            Property<String>("SolutionName", 0x000100E6, "");
            Property<String>("Description", 0x000100E7, "");
            Property<String>("Author", 0x000100E8, "");
            Property<String>("MajorVersion", 0x000100E9, "");
            Property<String>("MinorVersion", 0x000100EA, "");
            Property<UInt32>("NextPhysRoomID", 0x000100EB, 0);
            Property<UInt32>("NextNewDeviceID", 0x000100EC, 0);
            Property<UInt32>("NextKernelRoomChannelID", 0x000100ED, 0);
            Property<UInt32>("NextBeamForm2DevicePropsID", 0x000100EE, 0);
            Property<UInt32>("NextGPIOPinID", 0x000100EF, 0);
            Property<UInt32>("NextDevicePoolResourceID", 0x000100F0, 0);
            Property<UInt32>("NextSystemPoolResourceID", 0x000101CA, 0);
            Property<UInt32>("NextUserDefinedProjectPropID", 0x00010207, 0);
            Property<UInt32>("NextProjectNoteID", 0x00010208, 0);
            Property<UInt32>("NextCardID", 0x00010209, 0);
            Property<UInt32>("NextOutputRefCustomTrackerID", 0x00010223, 0);
            ChildArray<CBeamFormingMicrophone>("BeamFormingMicrophones");
            ChildArray<CGRDevice>("Devices");
            Location();
            ChildArray<CPhysicalRoom>("PhysicalRooms");
            Child<CPhysicalRoom>("SystemRoom");
            ChildArray<CDanteInput>("DanteBoxes");
            ChildArray<CConnectorsInUse>("ConnectorsInUseArray");
            ChildArray<CDevicePoolResource>("DevicePoolResources");
            ChildArray<CChannelConnector>("AllocatedConnectors");
            ChildArray<CPLinkDeviceAllocation>("PLinkDeviceAllocations");
            ChildArray<CGPIOPin>("GPIOPins");
            ChildArray<CKernelRoomChannel>("KernelRoomChannels");
            Child<CStackSettings>("StackSettingsObj");
            ChildArray<CControllerAllocationObj>("ControllerAllocationObjArray");
            ChildArray<CDeviceCardPair>("DeviceCardPairArray");
            ChildArray<CDevCard>("DevCardArray");
            ChildArray<CTimpDeviceProps>("TimpDevicePropObjs");
            ChildArray<CSystemPoolResource>("SystemPoolResources");
            ChildArray<CBeamForm2DeviceProps>("BeamForm2DeviceProps");
            ChildArray<CUserDefinedProjectProperty>("UserDefinedProjectProperties");
            ChildArray<CProjectNote>("ProjectNotes");
            ChildArray<COutputRefCustomTracker>("OutputRefCustomTrackers");
            ChildArray<CDialog20DeviceProps>("Dialog20DevicePropsArray");
            ChildArray<CCP2USBExpanderDeviceProps>("CP2USBExpanderDevicePropsArray");
            ChildArray<CCP2GPIOExpanderDeviceProps>("CP2GPIOExpanderDevicePropsArray");
            ChildArray<CHuddleDeviceProps>("HuddleDeviceProps");
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public String StackName
        {
            get { return Get<String>("StackName"); }
            set { Set("StackName", value); }
        }

        public String SolutionName
        {
            get { return Get<String>("SolutionName"); }
            set { Set("SolutionName", value); }
        }

        public String Description
        {
            get { return Get<String>("Description"); }
            set { Set("Description", value); }
        }

        public String Author
        {
            get { return Get<String>("Author"); }
            set { Set("Author", value); }
        }

        public String MajorVersion
        {
            get { return Get<String>("MajorVersion"); }
            set { Set("MajorVersion", value); }
        }

        public String MinorVersion
        {
            get { return Get<String>("MinorVersion"); }
            set { Set("MinorVersion", value); }
        }

        public UInt32 NextPhysRoomID
        {
            get { return Get<UInt32>("NextPhysRoomID"); }
            set { Set("NextPhysRoomID", value); }
        }

        public UInt32 NextNewDeviceID
        {
            get { return Get<UInt32>("NextNewDeviceID"); }
            set { Set("NextNewDeviceID", value); }
        }

        public UInt32 NextKernelRoomChannelID
        {
            get { return Get<UInt32>("NextKernelRoomChannelID"); }
            set { Set("NextKernelRoomChannelID", value); }
        }

        public UInt32 NextBeamForm2DevicePropsID
        {
            get { return Get<UInt32>("NextBeamForm2DevicePropsID"); }
            set { Set("NextBeamForm2DevicePropsID", value); }
        }

        public UInt32 NextGPIOPinID
        {
            get { return Get<UInt32>("NextGPIOPinID"); }
            set { Set("NextGPIOPinID", value); }
        }

        public UInt32 NextDevicePoolResourceID
        {
            get { return Get<UInt32>("NextDevicePoolResourceID"); }
            set { Set("NextDevicePoolResourceID", value); }
        }

        public UInt32 NextSystemPoolResourceID
        {
            get { return Get<UInt32>("NextSystemPoolResourceID"); }
            set { Set("NextSystemPoolResourceID", value); }
        }

        public UInt32 NextUserDefinedProjectPropID
        {
            get { return Get<UInt32>("NextUserDefinedProjectPropID"); }
            set { Set("NextUserDefinedProjectPropID", value); }
        }

        public UInt32 NextProjectNoteID
        {
            get { return Get<UInt32>("NextProjectNoteID"); }
            set { Set("NextProjectNoteID", value); }
        }

        public UInt32 NextCardID
        {
            get { return Get<UInt32>("NextCardID"); }
            set { Set("NextCardID", value); }
        }

        public UInt32 NextOutputRefCustomTrackerID
        {
            get { return Get<UInt32>("NextOutputRefCustomTrackerID"); }
            set { Set("NextOutputRefCustomTrackerID", value); }
        }

        public CBeamFormingMicrophone[] BeamFormingMicrophones
        {
            get { return Get<CBeamFormingMicrophone[]>("BeamFormingMicrophones"); }
            set { Set("BeamFormingMicrophones", value); }
        }

        public CGRDevice[] Devices
        {
            get { return Get<CGRDevice[]>("Devices"); }
            set { Set("Devices", value); }
        }

        public CPhysicalRoom[] PhysicalRooms
        {
            get { return Get<CPhysicalRoom[]>("PhysicalRooms"); }
            set { Set("PhysicalRooms", value); }
        }

        public CPhysicalRoom SystemRoom
        {
            get { return Get<CPhysicalRoom>("SystemRoom"); }
            set { Set("SystemRoom", value); }
        }

        public CDanteInput[] DanteBoxes
        {
            get { return Get<CDanteInput[]>("DanteBoxes"); }
            set { Set("DanteBoxes", value); }
        }

        public CConnectorsInUse[] ConnectorsInUseArray
        {
            get { return Get<CConnectorsInUse[]>("ConnectorsInUseArray"); }
            set { Set("ConnectorsInUseArray", value); }
        }

        public CDevicePoolResource[] DevicePoolResources
        {
            get { return Get<CDevicePoolResource[]>("DevicePoolResources"); }
            set { Set("DevicePoolResources", value); }
        }

        public CChannelConnector[] AllocatedConnectors
        {
            get { return Get<CChannelConnector[]>("AllocatedConnectors"); }
            set { Set("AllocatedConnectors", value); }
        }

        public CPLinkDeviceAllocation[] PLinkDeviceAllocations
        {
            get { return Get<CPLinkDeviceAllocation[]>("PLinkDeviceAllocations"); }
            set { Set("PLinkDeviceAllocations", value); }
        }

        public CGPIOPin[] GPIOPins
        {
            get { return Get<CGPIOPin[]>("GPIOPins"); }
            set { Set("GPIOPins", value); }
        }

        public CKernelRoomChannel[] KernelRoomChannels
        {
            get { return Get<CKernelRoomChannel[]>("KernelRoomChannels"); }
            set { Set("KernelRoomChannels", value); }
        }

        public CStackSettings StackSettingsObj
        {
            get { return Get<CStackSettings>("StackSettingsObj"); }
            set { Set("StackSettingsObj", value); }
        }

        public CControllerAllocationObj[] ControllerAllocationObjArray
        {
            get { return Get<CControllerAllocationObj[]>("ControllerAllocationObjArray"); }
            set { Set("ControllerAllocationObjArray", value); }
        }

        public CDeviceCardPair[] DeviceCardPairArray
        {
            get { return Get<CDeviceCardPair[]>("DeviceCardPairArray"); }
            set { Set("DeviceCardPairArray", value); }
        }

        public CDevCard[] DevCardArray
        {
            get { return Get<CDevCard[]>("DevCardArray"); }
            set { Set("DevCardArray", value); }
        }

        public CTimpDeviceProps[] TimpDevicePropObjs
        {
            get { return Get<CTimpDeviceProps[]>("TimpDevicePropObjs"); }
            set { Set("TimpDevicePropObjs", value); }
        }

        public CSystemPoolResource[] SystemPoolResources
        {
            get { return Get<CSystemPoolResource[]>("SystemPoolResources"); }
            set { Set("SystemPoolResources", value); }
        }

        public CBeamForm2DeviceProps[] BeamForm2DeviceProps
        {
            get { return Get<CBeamForm2DeviceProps[]>("BeamForm2DeviceProps"); }
            set { Set("BeamForm2DeviceProps", value); }
        }

        public CUserDefinedProjectProperty[] UserDefinedProjectProperties
        {
            get { return Get<CUserDefinedProjectProperty[]>("UserDefinedProjectProperties"); }
            set { Set("UserDefinedProjectProperties", value); }
        }

        public CProjectNote[] ProjectNotes
        {
            get { return Get<CProjectNote[]>("ProjectNotes"); }
            set { Set("ProjectNotes", value); }
        }

        public COutputRefCustomTracker[] OutputRefCustomTrackers
        {
            get { return Get<COutputRefCustomTracker[]>("OutputRefCustomTrackers"); }
            set { Set("OutputRefCustomTrackers", value); }
        }

        public CDialog20DeviceProps[] Dialog20DevicePropsArray
        {
            get { return Get<CDialog20DeviceProps[]>("Dialog20DevicePropsArray"); }
            set { Set("Dialog20DevicePropsArray", value); }
        }

        public CCP2USBExpanderDeviceProps[] CP2USBExpanderDevicePropsArray
        {
            get { return Get<CCP2USBExpanderDeviceProps[]>("CP2USBExpanderDevicePropsArray"); }
            set { Set("CP2USBExpanderDevicePropsArray", value); }
        }

        public CCP2GPIOExpanderDeviceProps[] CP2GPIOExpanderDevicePropsArray
        {
            get { return Get<CCP2GPIOExpanderDeviceProps[]>("CP2GPIOExpanderDevicePropsArray"); }
            set { Set("CP2GPIOExpanderDevicePropsArray", value); }
        }

        public CHuddleDeviceProps[] HuddleDeviceProps
        {
            get { return Get<CHuddleDeviceProps[]>("HuddleDeviceProps"); }
            set { Set("HuddleDeviceProps", value); }
        }
    }
}
