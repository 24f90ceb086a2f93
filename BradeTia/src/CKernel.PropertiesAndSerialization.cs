using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Xml.Linq;

namespace BradeTia
{
    /// <summary>
    /// The project kernel of protocol version 8: the stack's names and ID counters, kept in
    /// SKernel, and every device, room and allocation of the project. Its payload starts with the
    /// marshalled SKernel; the rooms, devices and the rest follow as version 10's kernel orders
    /// them, less what version 8 lacks.
    /// </summary>
    public partial class CKernel : CRoomRObj
    {
        private SKernel _Kernel;

        protected override UInt16 ObjectType
        {
            get
            {
                return (UInt16)Constants.EDataType.eCKernel;
            }
        }

        public CKernel()
        {
            _Kernel.Name = String.Empty;
            _Kernel.StackName = String.Empty;
            _Kernel.SolutionName = String.Empty;
            _Kernel.Description = String.Empty;
            _Kernel.Author = String.Empty;
            _Kernel.MajorVersion = String.Empty;
            _Kernel.MinorVersion = String.Empty;

            ChildArray<CBeamFormingMicrophone>("BeamFormingMicrophones");
            ChildArray<CGRDevice>("Devices");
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

        public CKernel(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        #region SKernel values

        public string Name
        {
            get
            {
                return _Kernel.Name;
            }
            set
            {
                _Kernel.Name = value;
                OnPropertyChanged();
            }
        }

        public uint ID
        {
            get
            {
                return _Kernel.ID;
            }
            set
            {
                _Kernel.ID = value;
                OnPropertyChanged();
            }
        }

        public string StackName
        {
            get
            {
                return _Kernel.StackName;
            }
            set
            {
                _Kernel.StackName = value;
                OnPropertyChanged();
            }
        }

        public string SolutionName
        {
            get
            {
                return _Kernel.SolutionName;
            }
            set
            {
                _Kernel.SolutionName = value;
                OnPropertyChanged();
            }
        }

        public string Description
        {
            get
            {
                return _Kernel.Description;
            }
            set
            {
                _Kernel.Description = value;
                OnPropertyChanged();
            }
        }

        public string Author
        {
            get
            {
                return _Kernel.Author;
            }
            set
            {
                _Kernel.Author = value;
                OnPropertyChanged();
            }
        }

        public string MajorVersion
        {
            get
            {
                return _Kernel.MajorVersion;
            }
            set
            {
                _Kernel.MajorVersion = value;
                OnPropertyChanged();
            }
        }

        public string MinorVersion
        {
            get
            {
                return _Kernel.MinorVersion;
            }
            set
            {
                _Kernel.MinorVersion = value;
                OnPropertyChanged();
            }
        }

        public uint NextPhysRoomID
        {
            get
            {
                return _Kernel.NextPhysRoomID;
            }
            set
            {
                _Kernel.NextPhysRoomID = value;
                OnPropertyChanged();
            }
        }

        public uint NextNewDeviceID
        {
            get
            {
                return _Kernel.NextNewDeviceID;
            }
            set
            {
                _Kernel.NextNewDeviceID = value;
                OnPropertyChanged();
            }
        }

        public uint NextKernelRoomChannelID
        {
            get
            {
                return _Kernel.NextKernelRoomChannelID;
            }
            set
            {
                _Kernel.NextKernelRoomChannelID = value;
                OnPropertyChanged();
            }
        }

        public uint NextBeamForm2DevicePropsID
        {
            get
            {
                return _Kernel.NextBeamForm2DevicePropsID;
            }
            set
            {
                _Kernel.NextBeamForm2DevicePropsID = value;
                OnPropertyChanged();
            }
        }

        public uint NextGPIOPinID
        {
            get
            {
                return _Kernel.NextGPIOPinID;
            }
            set
            {
                _Kernel.NextGPIOPinID = value;
                OnPropertyChanged();
            }
        }

        public uint NextDevicePoolResourceID
        {
            get
            {
                return _Kernel.NextDevicePoolResourceID;
            }
            set
            {
                _Kernel.NextDevicePoolResourceID = value;
                OnPropertyChanged();
            }
        }

        public uint NextSystemPoolResourceID
        {
            get
            {
                return _Kernel.NextSystemPoolResourceID;
            }
            set
            {
                _Kernel.NextSystemPoolResourceID = value;
                OnPropertyChanged();
            }
        }

        public uint NextUserDefinedProjectPropID
        {
            get
            {
                return _Kernel.NextUserDefinedProjectPropID;
            }
            set
            {
                _Kernel.NextUserDefinedProjectPropID = value;
                OnPropertyChanged();
            }
        }

        public uint NextProjectNoteID
        {
            get
            {
                return _Kernel.NextProjectNoteID;
            }
            set
            {
                _Kernel.NextProjectNoteID = value;
                OnPropertyChanged();
            }
        }

        public uint NextCardID
        {
            get
            {
                return _Kernel.NextCardID;
            }
            set
            {
                _Kernel.NextCardID = value;
                OnPropertyChanged();
            }
        }

        public uint NextOutputRefCustomTrackerID
        {
            get
            {
                return _Kernel.NextOutputRefCustomTrackerID;
            }
            set
            {
                _Kernel.NextOutputRefCustomTrackerID = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Rooms, devices and allocations

        public CBeamFormingMicrophone[] BeamFormingMicrophones
        {
            get
            {
                return GetArray<CBeamFormingMicrophone>("BeamFormingMicrophones");
            }
            set
            {
                SetArray("BeamFormingMicrophones", value);
            }
        }

        public CGRDevice[] Devices
        {
            get
            {
                return GetArray<CGRDevice>("Devices");
            }
            set
            {
                SetArray("Devices", value);
            }
        }

        public CPhysicalRoom[] PhysicalRooms
        {
            get
            {
                return GetArray<CPhysicalRoom>("PhysicalRooms");
            }
            set
            {
                SetArray("PhysicalRooms", value);
            }
        }

        public CPhysicalRoom SystemRoom
        {
            get
            {
                return GetChild<CPhysicalRoom>("SystemRoom");
            }
            set
            {
                SetChild("SystemRoom", value);
            }
        }

        public CDanteInput[] DanteBoxes
        {
            get
            {
                return GetArray<CDanteInput>("DanteBoxes");
            }
            set
            {
                SetArray("DanteBoxes", value);
            }
        }

        public CConnectorsInUse[] ConnectorsInUseArray
        {
            get
            {
                return GetArray<CConnectorsInUse>("ConnectorsInUseArray");
            }
            set
            {
                SetArray("ConnectorsInUseArray", value);
            }
        }

        public CDevicePoolResource[] DevicePoolResources
        {
            get
            {
                return GetArray<CDevicePoolResource>("DevicePoolResources");
            }
            set
            {
                SetArray("DevicePoolResources", value);
            }
        }

        public CChannelConnector[] AllocatedConnectors
        {
            get
            {
                return GetArray<CChannelConnector>("AllocatedConnectors");
            }
            set
            {
                SetArray("AllocatedConnectors", value);
            }
        }

        public CPLinkDeviceAllocation[] PLinkDeviceAllocations
        {
            get
            {
                return GetArray<CPLinkDeviceAllocation>("PLinkDeviceAllocations");
            }
            set
            {
                SetArray("PLinkDeviceAllocations", value);
            }
        }

        public CGPIOPin[] GPIOPins
        {
            get
            {
                return GetArray<CGPIOPin>("GPIOPins");
            }
            set
            {
                SetArray("GPIOPins", value);
            }
        }

        public CKernelRoomChannel[] KernelRoomChannels
        {
            get
            {
                return GetArray<CKernelRoomChannel>("KernelRoomChannels");
            }
            set
            {
                SetArray("KernelRoomChannels", value);
            }
        }

        public CStackSettings StackSettingsObj
        {
            get
            {
                return GetChild<CStackSettings>("StackSettingsObj");
            }
            set
            {
                SetChild("StackSettingsObj", value);
            }
        }

        public CControllerAllocationObj[] ControllerAllocationObjArray
        {
            get
            {
                return GetArray<CControllerAllocationObj>("ControllerAllocationObjArray");
            }
            set
            {
                SetArray("ControllerAllocationObjArray", value);
            }
        }

        public CDeviceCardPair[] DeviceCardPairArray
        {
            get
            {
                return GetArray<CDeviceCardPair>("DeviceCardPairArray");
            }
            set
            {
                SetArray("DeviceCardPairArray", value);
            }
        }

        public CDevCard[] DevCardArray
        {
            get
            {
                return GetArray<CDevCard>("DevCardArray");
            }
            set
            {
                SetArray("DevCardArray", value);
            }
        }

        public CTimpDeviceProps[] TimpDevicePropObjs
        {
            get
            {
                return GetArray<CTimpDeviceProps>("TimpDevicePropObjs");
            }
            set
            {
                SetArray("TimpDevicePropObjs", value);
            }
        }

        public CSystemPoolResource[] SystemPoolResources
        {
            get
            {
                return GetArray<CSystemPoolResource>("SystemPoolResources");
            }
            set
            {
                SetArray("SystemPoolResources", value);
            }
        }

        public CBeamForm2DeviceProps[] BeamForm2DeviceProps
        {
            get
            {
                return GetArray<CBeamForm2DeviceProps>("BeamForm2DeviceProps");
            }
            set
            {
                SetArray("BeamForm2DeviceProps", value);
            }
        }

        public CUserDefinedProjectProperty[] UserDefinedProjectProperties
        {
            get
            {
                return GetArray<CUserDefinedProjectProperty>("UserDefinedProjectProperties");
            }
            set
            {
                SetArray("UserDefinedProjectProperties", value);
            }
        }

        public CProjectNote[] ProjectNotes
        {
            get
            {
                return GetArray<CProjectNote>("ProjectNotes");
            }
            set
            {
                SetArray("ProjectNotes", value);
            }
        }

        public COutputRefCustomTracker[] OutputRefCustomTrackers
        {
            get
            {
                return GetArray<COutputRefCustomTracker>("OutputRefCustomTrackers");
            }
            set
            {
                SetArray("OutputRefCustomTrackers", value);
            }
        }

        public CDialog20DeviceProps[] Dialog20DevicePropsArray
        {
            get
            {
                return GetArray<CDialog20DeviceProps>("Dialog20DevicePropsArray");
            }
            set
            {
                SetArray("Dialog20DevicePropsArray", value);
            }
        }

        public CCP2USBExpanderDeviceProps[] CP2USBExpanderDevicePropsArray
        {
            get
            {
                return GetArray<CCP2USBExpanderDeviceProps>("CP2USBExpanderDevicePropsArray");
            }
            set
            {
                SetArray("CP2USBExpanderDevicePropsArray", value);
            }
        }

        public CCP2GPIOExpanderDeviceProps[] CP2GPIOExpanderDevicePropsArray
        {
            get
            {
                return GetArray<CCP2GPIOExpanderDeviceProps>("CP2GPIOExpanderDevicePropsArray");
            }
            set
            {
                SetArray("CP2GPIOExpanderDevicePropsArray", value);
            }
        }

        public CHuddleDeviceProps[] HuddleDeviceProps
        {
            get
            {
                return GetArray<CHuddleDeviceProps>("HuddleDeviceProps");
            }
            set
            {
                SetArray("HuddleDeviceProps", value);
            }
        }

        #endregion

        #region SKernel in the payload and the XML

        protected override UInt32 NodeID
        {
            get
            {
                return _Kernel.ID;
            }
        }

        protected override void WriteFields(List<byte> data)
        {
            data.AddRange(C1Packet.StructureToBytes(_Kernel));
        }

        protected override void ReadFields(byte[] data, ref uint index)
        {
            _Kernel = C1Packet.BytesToStructure<SKernel>(data, ref index);
        }

        protected override bool FieldsEqual(CRoomRObj other)
        {
            return _Kernel.Equals(((CKernel)other)._Kernel);
        }

        /// <summary>
        /// Each SKernel field is an attribute of its own name, as version 10's kernel writes them.
        /// </summary>
        protected override void WriteAttributes(XElement node)
        {
            foreach (FieldInfo field in typeof(SKernel).GetFields())
            {
                node.SetAttributeValue(field.Name, Convert.ToString(field.GetValue(_Kernel), CultureInfo.InvariantCulture));
            }
        }

        protected override bool ReadAttribute(XAttribute attribute)
        {
            FieldInfo field = typeof(SKernel).GetField(attribute.Name.LocalName);
            if (field == null)
            {
                return false;
            }
            object kernel = _Kernel;
            field.SetValue(kernel, Convert.ChangeType(attribute.Value, field.FieldType, CultureInfo.InvariantCulture));
            _Kernel = (SKernel)kernel;
            return true;
        }

        #endregion
    }
}
