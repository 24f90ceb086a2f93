using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Common.Devices;
using Common.Interfaces;
using static Common.Utahsystem;
using Model.Data;
using RmrProtocol_V10;
using RoomRWrappers;
using RoomRWrappers.Interfaces;
using Slf;

namespace Model
{
    /// <summary>
    /// The kernel in its protocol form: GetRmrObject writes its project properties, P-Link
    /// devices, allocations and resources to a CKernel (the serializer adds the devices and
    /// rooms), PopulateKernelFromRmrObject reads a whole CKernel back.
    /// </summary>
    public partial class Kernel
    {
        public CKernel GetRmrObject()
        {
            CKernel cKernel = new CKernel
            {
                ID = ID,
                Name = ProjectName ?? string.Empty,
                StackName = StackName ?? string.Empty,
                SolutionName = SolutionName ?? string.Empty,
                Description = Description ?? string.Empty,
                Author = Author ?? string.Empty,
                MajorVersion = MajorVersion ?? string.Empty,
                MinorVersion = MinorVersion ?? string.Empty,
                LocateTimeout = LocateTimeout,
                OperationMode = OperationMode,
                AuditRan = AuditRan,
                NextPhysRoomID = NextPhysRoomID,
                NextNewDeviceID = NextNewDeviceID,
                NextBeamForm2DevicePropsID = NextPLinkDeviceID,
                NextGPIOPinID = NextGPIOPinID,
                NextKernelRoomChannelID = NextKernelRoomChannelID,
                NextDevicePoolResourceID = NextDevicePoolResourceID,
                NextSystemPoolResourceID = _nextSystemPoolResourceID,
                NextCardID = NextCardID,
                NextProjectNoteID = NextProjectNoteID,
                NextUserDefinedProjectPropID = NextUserDefinedProjectPropID,
                NextOutputRefCustomTrackerID = NextOutputRefCustomTrackerID,
                NextCameraID = NextCameraID,
            };

            List<object> pLinkProps = _pLinkDevices.Values.Select(props => PLinkRmrObject(props)).Where(props => props != null).ToList();
            cKernel.BeamForm2DeviceProps = pLinkProps.OfType<CBeamForm2DeviceProps>().ToArray();
            cKernel.CTBeamForm2DeviceProps = pLinkProps.OfType<CCTBeamForm2DeviceProps>().ToArray();
            cKernel.CTDanteBeamForm2DeviceProps = pLinkProps.OfType<CCTDanteBeamForm2DeviceProps>().ToArray();
            cKernel.CTHBeamForm2DeviceProps = pLinkProps.OfType<CCTHBeamForm2DeviceProps>().ToArray();
            cKernel.BluetoothDeviceProps = pLinkProps.OfType<CBluetoothDeviceProps>().ToArray();
            cKernel.CP2GPIOExpanderDevicePropsArray = pLinkProps.OfType<CCP2GPIOExpanderDeviceProps>().ToArray();
            cKernel.CP2USBExpanderDevicePropsArray = pLinkProps.OfType<CCP2USBExpanderDeviceProps>().ToArray();
            cKernel.Dialog20DevicePropsArray = pLinkProps.OfType<CDialog20DeviceProps>().ToArray();
            cKernel.PLinkDeviceAllocations = _pLinkAllocations
                .Select(pair => new CPLinkDeviceAllocation { ID = pair.Key, DeviceID = pair.Value.DeviceID, PhysRoomID = pair.Value.PhysRoomID })
                .ToArray();

            cKernel.GPIOPins = _gpioPins.Values.Select(pin => pin.RoomRObj).ToArray();
            cKernel.KernelRoomChannels = _kernelRoomChannels.Values
                .Select(channel => new CKernelRoomChannel { ID = channel.KernelRoomChannelID, Name = channel.Name, PhysicalRoomID = channel.PhysicalRoomID })
                .ToArray();
            cKernel.DevicePoolResources = _devicePoolResources.Values
                .Select(resource => new CDevicePoolResource { ID = resource.ID, DevPoolResType = (UInt16)resource.DevPoolResType, IDofDevice = resource.IDofDevice, Index = resource.Index, PhysRoomID = resource.PhysRoomID })
                .ToArray();
            cKernel.SystemPoolResources = _systemPoolResources.Values
                .Select(resource => new CSystemPoolResource { ID = resource.ID, Type = (UInt16)resource.Type, Index = resource.Index, PhysRoomID = resource.PhysRoomID })
                .ToArray();
            cKernel.AllocatedConnectors = AllocatedConnectors
                .Select(connector => new CChannelConnector
                {
                    PhysicalRoomID = connector.PhysicalRoomID,
                    PhysicalComponentID = connector.PhysicalComponentID,
                    PhysicalCompType = (UInt16)connector.PhysicalCompType,
                    IDofDevice = connector.IDofDevice,
                    DeviceCardID = connector.DeviceCardID,
                    HostPlinkDeviceID = connector.HostPlinkDeviceID,
                    DeviceConnType = (UInt16)connector.DeviceConnType,
                    ConnectorIndex = connector.ConnectorIndex,
                })
                .ToArray();
            cKernel.DevCardArray = _devCards.Values
                .Select(card => new CDevCard { ID = card.ID, IDofDevice = card.IDofDevice, DeviceSlot = card.DeviceSlot, DevCardType = (Byte)card.DevCardType, DanteChannelCount = card.DanteChannelCount })
                .ToArray();
            cKernel.ProjectNotes = _projectNotes.Values
                .Select(note => new CProjectNote { ID = note.ID, Author = note.NoteAuthor ?? string.Empty, NoteText = note.NoteText ?? string.Empty, NoteDateTime = note.NoteDateTime ?? string.Empty })
                .ToArray();
            cKernel.UserDefinedProjectProperties = _userDefinedProjectProperties.Values
                .Select(property => new CUserDefinedProjectProperty { ID = property.ID, Index = property.Index, PropertyName = property.PropertyName ?? string.Empty, PropertyValue = property.PropertyValue ?? string.Empty })
                .ToArray();
            cKernel.StackSettingsObj = new CStackSettings(_stackSettings.RmrStackSettings);
            cKernel.CheckList = _checkList?.GetRmrObject() ?? _rmrCheckList;
            return cKernel;
        }

        /// <summary>
        /// Fills this (empty) kernel from a CKernel read from a file or a device. Returns false,
        /// after logging why, when the object cannot be read.
        /// </summary>
        public bool PopulateKernelFromRmrObject(CKernel cKernel, ICommandConsumer commandConsumer = null)
        {
            if (cKernel == null)
            {
                return false;
            }
            try
            {
                ID = cKernel.ID;
                _projectName = cKernel.Name ?? string.Empty;
                SolutionName = cKernel.SolutionName;
                Description = cKernel.Description;
                Author = cKernel.Author;
                MajorVersion = cKernel.MajorVersion;
                MinorVersion = cKernel.MinorVersion;
                LocateTimeout = cKernel.LocateTimeout;
                OperationMode = cKernel.OperationMode;
                AuditRan = cKernel.AuditRan;
                NextPhysRoomID = cKernel.NextPhysRoomID;
                NextNewDeviceID = cKernel.NextNewDeviceID;
                NextPLinkDeviceID = cKernel.NextBeamForm2DevicePropsID;
                NextGPIOPinID = cKernel.NextGPIOPinID;
                NextKernelRoomChannelID = cKernel.NextKernelRoomChannelID;
                NextDevicePoolResourceID = cKernel.NextDevicePoolResourceID;
                _nextSystemPoolResourceID = cKernel.NextSystemPoolResourceID;
                NextCardID = cKernel.NextCardID;
                NextProjectNoteID = cKernel.NextProjectNoteID;
                NextUserDefinedProjectPropID = cKernel.NextUserDefinedProjectPropID;
                NextOutputRefCustomTrackerID = cKernel.NextOutputRefCustomTrackerID;
                NextCameraID = cKernel.NextCameraID;
                if (cKernel.StackSettingsObj != null)
                {
                    _stackSettings = new StackSettings(cKernel.StackSettingsObj);
                }
                StackName = cKernel.StackName;
                _rmrCheckList = cKernel.CheckList;
                _checkList = null;

                _devices.Clear();
                foreach (CGRDevice grDevice in NotNull(cKernel.Devices))
                {
                    AddLoadedDevice(DeviceFactory.CreateDevice((DeviceInfo.ProductID)grDevice.ModelProductID, grDevice.Name, grDevice, grDevice.ID));
                }
                foreach (CTimpDeviceProps timpDeviceProps in NotNull(cKernel.TimpDevicePropObjs))
                {
                    AddLoadedDevice(DeviceFactory.CreateDevice((DeviceInfo.ProductID)timpDeviceProps.ProductID, timpDeviceProps.Name, timpDeviceProps, timpDeviceProps.ID, timpDeviceProps.DID));
                }
                foreach (CHuddleDeviceProps huddleDeviceProps in NotNull(cKernel.HuddleDeviceProps))
                {
                    AddLoadedDevice(DeviceFactory.CreateDevice(DeviceInfo.ProductID.HUDDLE_TC, huddleDeviceProps.Name, huddleDeviceProps, huddleDeviceProps.ID));
                }
                foreach (CDialog360DeviceProps dialog360DeviceProps in NotNull(cKernel.Dialog360DeviceProps))
                {
                    AddLoadedDevice(DeviceFactory.CreateDevice(DeviceInfo.ProductID.DIALOG_660, dialog360DeviceProps.Name, dialog360DeviceProps, dialog360DeviceProps.ID));
                }

                _pLinkDevices.Clear();
                _pLinkAllocations.Clear();
                List<object> pLinkProps = new List<object>();
                pLinkProps.AddRange(NotNull(cKernel.BeamForm2DeviceProps));
                pLinkProps.AddRange(NotNull(cKernel.CTBeamForm2DeviceProps));
                pLinkProps.AddRange(NotNull(cKernel.CTDanteBeamForm2DeviceProps));
                pLinkProps.AddRange(NotNull(cKernel.CTHBeamForm2DeviceProps));
                pLinkProps.AddRange(NotNull(cKernel.BluetoothDeviceProps));
                pLinkProps.AddRange(NotNull(cKernel.CP2GPIOExpanderDevicePropsArray));
                pLinkProps.AddRange(NotNull(cKernel.CP2USBExpanderDevicePropsArray));
                pLinkProps.AddRange(NotNull(cKernel.Dialog20DevicePropsArray));
                foreach (object rmrProps in pLinkProps)
                {
                    IPLinkDeviceProps props = WrapPLinkDeviceProps(rmrProps);
                    if (props != null)
                    {
                        _pLinkDevices[props.ID] = props;
                    }
                }
                foreach (CPLinkDeviceAllocation allocation in NotNull(cKernel.PLinkDeviceAllocations))
                {
                    _pLinkAllocations[allocation.ID] = new PLinkDeviceAllocation(allocation.DeviceID, allocation.PhysRoomID);
                }

                _systemRoom = cKernel.SystemRoom == null ? null : FollowRoom(new PhysicalRoom(cKernel.SystemRoom, GetRoomChannelNames, commandConsumer));
                _physRooms.Clear();
                foreach (CPhysicalRoom cPhysRoom in NotNull(cKernel.PhysicalRooms))
                {
                    _physRooms.Add(cPhysRoom.ID, FollowRoom(new PhysicalRoom(cPhysRoom, GetRoomChannelNames, commandConsumer)));
                }

                _gpioPins.Clear();
                foreach (CGPIOPin cPin in NotNull(cKernel.GPIOPins))
                {
                    _gpioPins[cPin.ID] = new GPIOPin(cPin);
                }
                _kernelRoomChannels.Clear();
                foreach (CKernelRoomChannel channel in NotNull(cKernel.KernelRoomChannels))
                {
                    _kernelRoomChannels[channel.ID] = new KernelRoomChannel(channel.Name, channel.ID, channel.PhysicalRoomID);
                }
                _devicePoolResources.Clear();
                foreach (CDevicePoolResource resource in NotNull(cKernel.DevicePoolResources))
                {
                    _devicePoolResources[resource.ID] = new DevicePoolResource(resource.ID, (EDevicePoolResourceType)resource.DevPoolResType, resource.IDofDevice, resource.Index) { PhysRoomID = resource.PhysRoomID };
                }
                _systemPoolResources.Clear();
                foreach (CSystemPoolResource resource in NotNull(cKernel.SystemPoolResources))
                {
                    _systemPoolResources[resource.ID] = new SystemPoolResource(resource.ID, (ESystemPoolResourceType)resource.Type, resource.Index) { PhysRoomID = resource.PhysRoomID };
                }
                AllocatedConnectors.Clear();
                foreach (CChannelConnector connector in NotNull(cKernel.AllocatedConnectors))
                {
                    AllocatedConnectors.Add(new ChannelConnector(connector.PhysicalRoomID, connector.PhysicalComponentID, (EPhysicalComponentType)connector.PhysicalCompType,
                        connector.IDofDevice, connector.HostPlinkDeviceID, connector.DeviceCardID, (DeviceInfo.ConnectorType)connector.DeviceConnType, connector.ConnectorIndex));
                }
                _devCards.Clear();
                foreach (CDevCard card in NotNull(cKernel.DevCardArray))
                {
                    _devCards[card.ID] = new DevCard(card.ID, card.IDofDevice, card.DeviceSlot, (DeviceCardInfo.DeviceCardType)card.DevCardType, card.DanteChannelCount);
                }
                _projectNotes.Clear();
                foreach (CProjectNote note in NotNull(cKernel.ProjectNotes))
                {
                    _projectNotes[note.ID] = new ProjectNote(note.ID, note.NoteDateTime, note.Author, note.NoteText);
                }
                _userDefinedProjectProperties.Clear();
                foreach (CUserDefinedProjectProperty property in NotNull(cKernel.UserDefinedProjectProperties))
                {
                    _userDefinedProjectProperties[property.ID] = new UserDefinedProjectProperty(property.ID, property.Index, property.PropertyName, property.PropertyValue);
                }
                return true;
            }
            catch (Exception exc)
            {
                LoggerService.GetLogger().Error("[Kernel][PopulateKernelFromRmrObject] Error {0} ", exc.ToString());
                return false;
            }
        }

        private void AddLoadedDevice(Device device)
        {
            if (device != null)
            {
                _devices[device.ID] = device;
            }
        }

        private static IEnumerable<T> NotNull<T>(IEnumerable<T> items) where T : class
        {
            return (items ?? Enumerable.Empty<T>()).Where(item => item != null);
        }

        /// <summary>
        /// The protocol props a P-Link device's wrapper holds.
        /// </summary>
        private static object PLinkRmrObject(IPLinkDeviceProps props)
        {
            if (props is WBeamForm2DeviceProps) return ((WBeamForm2DeviceProps)props).GetRoomRObject();
            if (props is WCTBeamForm2DeviceProps) return ((WCTBeamForm2DeviceProps)props).GetRoomRObject();
            if (props is WCTDanteBeamForm2DeviceProps) return ((WCTDanteBeamForm2DeviceProps)props).GetRoomRObject();
            if (props is WCTHBeamForm2DeviceProps) return ((WCTHBeamForm2DeviceProps)props).GetRoomRObject();
            if (props is WBluetoothDeviceProps) return ((WBluetoothDeviceProps)props).GetRoomRObject();
            if (props is WCP2GPIOExpanderDeviceProps) return ((WCP2GPIOExpanderDeviceProps)props).GetRoomRObject();
            if (props is WCP2USBExpanderDeviceProps) return ((WCP2USBExpanderDeviceProps)props).GetRoomRObject();
            if (props is WDialog20DeviceProps) return ((WDialog20DeviceProps)props).GetRoomRObject();
            return null;
        }
    }
}
