/*
 * Defines the small data types the Kernel uses to describe devices, connectors, pool resources,
 * GPIO pins, project properties and notes, and builds the hardware address labels shown for model
 * objects. The public GetObjectHardwareAddressString overloads fill the unused component kinds
 * with Invalid and pass them to one private formatter. The private room-based overload first
 * resolves the device, PLink device and index from _physRooms and AllocatedConnectors, then calls
 * the same formatter. The formatter reads device names from _devices and _pLinkDevices and builds
 * labels such as "Device :: Type1". AddCameraToSystemPool fills _systemPoolResources with camera
 * entries, numbered from the shared _nextSystemPoolResourceID counter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using static Common.Utahsystem;
using RmrProtocol_V10;
using RoomRWrappers;
using Common.Devices;
using Common.Devices;

namespace Model
{
    public partial class Kernel : ModelNotifyChanged, IEqualityComparer<Kernel>
    {
        /// <summary>
        /// Holds per-device counts of custom, upstream and downstream references, each split into
        /// total, allocated and available. Nothing here computes or checks the three values of a
        /// group, so whoever fills them must keep them consistent.
        /// </summary>
        public class DeviceOutputReferences
        {
            public string DeviceName { get; set; }
            public uint DeviceID { get; set; }
            public int CustomTotal { get; set; }
            public int CustomAllocated { get; set; }
            public int CustomAvailable { get; set; }
            public int UpstreamTotal { get; set; }
            public int UpstreamAllocated { get; set; }
            public int UpstreamAvailable { get; set; }
            public int DownstreamTotal { get; set; }
            public int DownstreamAllocated { get; set; }
            public int DownstreamAvailable { get; set; }
            public DeviceInfo.ProductID ProductDeviceActive { get; set; }

            /// <summary>
            /// Returns the device name, so a list bound to these objects shows devices by name.
            /// </summary>
            public override string ToString() { return DeviceName; }
        };

        /// <summary>
        /// Records which connector of a device a physical component in a room is allocated to. The
        /// room-based address lookup finds an entry by PhysicalComponentID and PhysicalRoomID and
        /// uses its ConnectorIndex as the label index.
        /// </summary>
        public class ChannelConnector
        {
            public uint PhysicalRoomID;
            public uint PhysicalComponentID;
            public EPhysicalComponentType PhysicalCompType;
            public uint IDofDevice;
            public uint DeviceCardID;
            public uint HostPlinkDeviceID;
            public DeviceInfo.ConnectorType DeviceConnType;
            /// <summary>
            /// Becomes the label number after one is added by the formatter, so connector 0 is
            /// shown as 1.
            /// </summary>
            public int ConnectorIndex;

            public ChannelConnector(uint physRoomID, uint physicalComponentID, EPhysicalComponentType physCompType, uint deviceID,
                uint hostPlinkDeviceID, uint deviceCardID, DeviceInfo.ConnectorType deviceConnType, int connectorIndex)
            {
                PhysicalRoomID = physRoomID;
                PhysicalComponentID = physicalComponentID;
                PhysicalCompType = physCompType;
                IDofDevice = deviceID;
                HostPlinkDeviceID = hostPlinkDeviceID;
                DeviceCardID = deviceCardID;
                DeviceConnType = deviceConnType;
                ConnectorIndex = connectorIndex;
            }

            public override string ToString()
            {
                // Example: a connector type A on a component type B with component ID 7 gives "A,
                // B, 7".
                return string.Format("{0}, {1}, {2}", DeviceConnType, PhysicalCompType, PhysicalComponentID);
            }
        }

        /// <summary>
        /// Describes a free connector on a device that a channel could be assigned to, optionally
        /// reached through a PLink device's virtual connector.
        /// </summary>
        public class AvailableChannelDescriptor
        {
            public UInt32 ID;
            public string DeviceName;
            public string DeviceType;
            public uint IDofDevice;
            public string ConnectorName;
            public int ConnectorIndex;
            public DeviceInfo.ConnectorType DevConnectorType;
            public uint HostPlinkDeviceID;
            public int HostPlinkDeviceVirtualConnectorIndex;

            /// <summary>
            /// Both ID and IDofDevice are set from idOfDevice, so the two fields hold the same
            /// value.
            /// </summary>
            public AvailableChannelDescriptor(string deviceName, uint idOfDevice, string deviceType, int did, string connectorName, int connectorIndex, DeviceInfo.ConnectorType deviceConnectorType, uint hostPlinkDeviceID, int hostPlinkDeviceVirtualConnectorIndex)
            {
                HostPlinkDeviceID = hostPlinkDeviceID;
                ID = idOfDevice;
                DeviceName = deviceName;
                DeviceType = deviceType;
                IDofDevice = idOfDevice;
                ConnectorName = connectorName;
                ConnectorIndex = connectorIndex;
                DevConnectorType = deviceConnectorType;
                HostPlinkDeviceVirtualConnectorIndex = hostPlinkDeviceVirtualConnectorIndex;
            }

            /// <summary>
            /// Leaves HostPlinkDeviceID and HostPlinkDeviceVirtualConnectorIndex at their default
            /// of 0, which marks a connector that is not reached through a PLink device.
            /// </summary>
            public AvailableChannelDescriptor(string deviceName, uint idOfDevice, string deviceType, int did, string connectorName, int connectorIndex, DeviceInfo.ConnectorType deviceConnectorType)
            {
                ID = idOfDevice;
                DeviceName = deviceName;
                DeviceType = deviceType;
                IDofDevice = idOfDevice;
                ConnectorName = connectorName;
                ConnectorIndex = connectorIndex;
                DevConnectorType = deviceConnectorType;
            }
            public override string ToString()
            {
                 // Example: connector name "In" with connector type T gives "In T".
                 return string.Format("{0} {1}", ConnectorName, DevConnectorType);
            }
        }

        /// <summary>
        /// A resource that belongs to one device at a given index. After construction only
        /// PhysRoomID can change, which is how the resource is assigned to a room.
        /// </summary>
        public class DevicePoolResource
        {
            public UInt32 ID { get; private set; }
            public EDevicePoolResourceType DevPoolResType { get; private set; }
            public uint IDofDevice { get; private set; }
            public uint Index { get; private set; }
            public uint PhysRoomID { get; set; }


            public DevicePoolResource(uint id, EDevicePoolResourceType type, uint IDofDevice, uint index)
            {
                ID = id;
                DevPoolResType = type;
                this.IDofDevice = IDofDevice;
                Index = index;
                // 0 marks the resource as not yet assigned to any physical room.
                PhysRoomID = 0;
            }
            
            public override string ToString() { return DevPoolResType.ToString(); }
        }

        /// <summary>
        /// A system-wide resource, such as a camera slot, that can be assigned to a physical room.
        /// ID and Type are fixed, while Index and PhysRoomID can be changed later.
        /// </summary>
        public class SystemPoolResource
        {
            public uint ID { get; private set; }
            public uint Index { get; set; }
            public uint PhysRoomID { get; set; }
            public ESystemPoolResourceType Type { get; private set; }

            public SystemPoolResource(uint id, ESystemPoolResourceType type, uint index)
            {
                ID = id;
                Index = index;
                PhysRoomID = 0;
                Type = type;
            }

            /// <summary>
            /// Restores a resource from an XML element with ID, Index, PhysRoomID and Type
            /// attributes. The explicit XAttribute casts throw if an attribute is missing or not a
            /// number.
            /// </summary>
            public SystemPoolResource(System.Xml.Linq.XElement sysPoolResourceElem)
            {
                System.Xml.Linq.XElement elem = sysPoolResourceElem;
                ID = (uint)elem.Attribute("ID");
                Index = (uint)elem.Attribute("Index");
                PhysRoomID = (uint)elem.Attribute("PhysRoomID");
                // Type is stored as an integer attribute and converted to the enum through int; an
                // integer that matches no enum member is still accepted.
                Type = (ESystemPoolResourceType)(int)elem.Attribute("Type");
            }

            public override string ToString() { return Type.ToString(); }
        }

        /// <summary>
        /// Describes a free device resource, such as a block, by device name, type and resource
        /// index, for display in a selection list.
        /// </summary>
        public class AvailableDeviceResourceDescriptor
        {
            public uint ID;
            public string DeviceName;
            public string DeviceType;
            public string ConnectorName;
            public int ResourceIndex;
            public EModelResourceType DeviceResType;

            public AvailableDeviceResourceDescriptor(string deviceName, uint id, string deviceType, int resourceIndex, EModelResourceType deviceResourceType)
            {
                ID = id;
                DeviceName = deviceName;
                DeviceType = deviceType;
                ResourceIndex = resourceIndex;
                DeviceResType = deviceResourceType;
            }
            public override string ToString() { return DeviceName; }
        }

        /// <summary>
        /// Pairs a connector's name with its ID and the physical room that it belongs to.
        /// </summary>
        public class ConnectorInfoObj
        {
            public uint ID;
            public string ConnectorName;
            public uint PhysRoomID;

            public ConnectorInfoObj(uint id, string connectorName, uint physRoomID)
            {
                ID = id;
                ConnectorName = connectorName;
                PhysRoomID = physRoomID;
            }
        }

        /// <summary>
        /// Describes a PLink device for display. The setters are internal, so only the model
        /// assembly fills it in; PhysRoomID starts at 0, meaning no room.
        /// </summary>
        public class PLinkDevInfoObj
        {
            public uint ID { get; internal set; }
            public string ConnectorNameIndex { get; internal set; }
            public uint PhysRoomID { get; internal set; }
            public string PLinkDevName { get; internal set; }
            public string PLinkDeviceTypeName { get; internal set; }
            public string SerialNumber { get; internal set; }
            public PlinkDeviceInfo.PlinkProductID PLinkDevProductID { get; internal set; }

            public PLinkDevInfoObj()
            {
                PhysRoomID = 0;
            }

            /// <summary>
            /// Returns an empty string instead of null when no name has been set.
            /// </summary>
            public override string ToString() { return PLinkDevName ?? ""; }
        }

        /// <summary>
        /// Records which physical room a PLink device is allocated to.
        /// </summary>
        internal class PLinkDeviceAllocation
        {
            public uint DeviceID;
            public uint PhysRoomID;

            public PLinkDeviceAllocation(uint deviceID, uint physRoomID)
            {
                DeviceID = deviceID;
                PhysRoomID = physRoomID;
            }

            public override string ToString() { return string.Format("DevId: {0}, PhysRoomId: {1}", DeviceID, PhysRoomID); }
        }

        /// <summary>
        /// Wraps a GPIOPin with the name and type of its device for a pin selection list. Name
        /// reads and writes the wrapped pin directly, so a change made here changes the shared pin
        /// object.
        /// </summary>
        public class AvailableGPIOPin
        {
            private readonly GPIOPin _pin;
            public AvailableGPIOPin(string deviceName, string deviceType, GPIOPin pin)
            {
                _pin = pin;
                DeviceName = deviceName;
                DeviceType = deviceType;
            }

            public string DeviceName { get; }
            public string DeviceType { get; }
            public string PinNumber { get { return _pin.PinNumber.ToString(); } }
            public int PinNumberNumeric { get { return _pin.PinNumber; } }
            /// <summary>
            /// Gives "None" when there is no pin; otherwise "DeviceName, Port, PinNumber", for
            /// example "D1, P, 3".
            /// </summary>
            public string AvailablePinName { get { return _pin == null ? "None" : DeviceName + ", " + _pin.Port + ", " + _pin.PinNumber.ToString(); } }
            /// <summary>
            /// The pin's own name, which the GPIO pin selector reads and gives.
            /// </summary>
            public string Name { get { return _pin.Name; } set { _pin.Name = value; } }
            public EGPIOPinType PinType { get { return _pin.PinType; } }
            /// <summary>
            /// ID and HostPlinkDeviceID give 0 when there is no pin.
            /// </summary>
            public UInt32 ID { get { return _pin == null ? 0 : _pin.ID; } }
            public UInt32 HostPlinkDeviceID { get { return _pin == null ? 0 : _pin.HostPlinkDeviceID; } }

        }

        /// <summary>
        /// Pairs a gating group's ID with its name for a selection list.
        /// </summary>
        public class AvailableGatingGroupDescriptor
        {
            public UInt32 ID;
            public string Name;

            public AvailableGatingGroupDescriptor(UInt32 id, string name)
            {
                ID = id;
                Name = name;
            }
        }

        /// <summary>
        /// Names a channel of the kernel and records the physical room it belongs to.
        /// </summary>
        internal class KernelRoomChannel
        {
            public KernelRoomChannel(string name, uint kernelRoomChannelID, uint physicalRoomID)
            {
                Name = name;
                KernelRoomChannelID = kernelRoomChannelID;
                PhysicalRoomID = physicalRoomID;
            }

            public string Name { get; set; }
            public uint KernelRoomChannelID { get; set; }
            public uint PhysicalRoomID { get; set; }
        }

        /// <summary>
        /// A project property entered by the user. ID is fixed at construction, while Index, name
        /// and value can be edited.
        /// </summary>
        public class UserDefinedProjectProperty
        {
            public UserDefinedProjectProperty(uint id, uint index, string propertyName, string propertyValue)
            {
                ID = id;
                Index = index;
                PropertyName = propertyName;
                PropertyValue = propertyValue;
            }

            public uint ID { get; }
            public uint Index { get; set; }
            public string PropertyName { get; set; }
            public string PropertyValue { get; set; }
        }

        /// <summary>
        /// A note attached to the project. The timestamp is stored as text exactly as given, and
        /// only ID is read-only.
        /// </summary>
        public class ProjectNote
        {
            public ProjectNote(uint id, string noteDateTime, string noteAuthor, string noteText)
            {
                ID = id;
                NoteDateTime = noteDateTime;
                NoteAuthor = noteAuthor;
                NoteText = noteText;
            }

            public uint ID { get; }
            public string NoteDateTime { get; set; }
            public string NoteAuthor { get; set; }
            public string NoteText { get; set; }
        }

        /// <summary>
        /// Looks up the address of a device resource by room. Only FaderBlock, ProcBlock and
        /// AuxProcBlock resolve to a label; any other resource type leaves the device unresolved
        /// and returns "".
        /// </summary>
        public string GetObjectHardwareAddressStringByRoom(uint physRoomID, uint objectID, EModelResourceType modelResourceType)
        {
            return GetObjectHardwareAddressStringByRoom(physRoomID, objectID, EPhysicalComponentType.Invalid, ELogicalComponentType.Invalid, modelResourceType);
        }

        /// <summary>
        /// The room-based lookup for a logical component: its device, PLink unit and index.
        /// </summary>
        public string GetObjectHardwareAddressStringByRoom(uint physRoomID, uint objectID, ELogicalComponentType logicalCompType)
        {
            // Passing Invalid for the physical and resource types sends the private overload into
            // its logical-component branch.
            return GetObjectHardwareAddressStringByRoom(physRoomID, objectID, EPhysicalComponentType.Invalid, logicalCompType, EModelResourceType.Invalid);
        }

        /// <summary>
        /// The label of a logical component on its device's connector (and PLink unit), as
        /// TNMatrix's labels show it.
        /// </summary>
        public string GetObjectHardwareAddressString(uint IDofDevice, ELogicalComponentType logicalCompType, int index, uint plinkDeviceID = 0)
        {
            // Routes to the formatter's logical branch, with no physical or resource type.
            return GetObjectHardwareAddressString(IDofDevice, EPhysicalComponentType.Invalid, logicalCompType, EModelResourceType.Invalid, index, plinkDeviceID);
        }

        /// <summary>
        /// The label of a device resource (a block or a gating group) at its index on its device.
        /// </summary>
        public string GetObjectHardwareAddressString(uint IDofDevice, EModelResourceType modelResourceType, int index)
        {
            // Omits the PLink device, so PLink names are not added to the label.
            return GetObjectHardwareAddressString(IDofDevice, EPhysicalComponentType.Invalid, ELogicalComponentType.Invalid, modelResourceType, index);
        }

        /// <summary>
        /// Immutable record linking a custom reference index on a device (and PLink device) to a
        /// physical component in a room. Every property is set once by the constructor.
        /// </summary>
        public class OutputRefCustomTracker
        {
            public OutputRefCustomTracker(UInt32 id, UInt32 idofDevice, UInt32 pLinkDevID, int customRefIndex, UInt32 physRoomID, UInt32 physicalComponentID)
            {
                ID = id;
                IDofDevice = idofDevice;
                PLinkDevID = pLinkDevID;
                CustomRefIndex = customRefIndex;
                PhysRoomID = physRoomID;
                PhysicalComponentID = physicalComponentID;
            }

            public UInt32 ID { get; }
            public UInt32 IDofDevice { get; }
            public UInt32 PLinkDevID { get; }
            public int CustomRefIndex { get; }
            public UInt32 PhysRoomID { get; }
            public UInt32 PhysicalComponentID { get; }
        }

        /// <summary>
        /// Adds one camera entry for each camera index from 0 to GetMaxCameraCount() minus one. No
        /// room is assigned to the new entries.
        /// </summary>
        private void AddCameraToSystemPool()
        {
            for (uint cameraIndex = 0; cameraIndex < GetMaxCameraCount(); cameraIndex++)
            {
                // C# evaluates arguments left to right, so the dictionary key is read before the
                // increment and equals the new resource's ID. Example: counter 10 and two cameras
                // give entries 10 (index 0) and 11 (index 1), and the counter ends at 12.
                _systemPoolResources.Add(_nextSystemPoolResourceID, new SystemPoolResource(_nextSystemPoolResourceID++, ESystemPoolResourceType.Camera, cameraIndex));
            }
        }

        /// <summary>
        /// Resolves an object in a room to a device ID, PLink device ID and index, then formats its
        /// label. Only one branch runs, in the order physical, logical, block resource. Missing
        /// data makes it return "" rather than a partial label.
        /// </summary>
        private string GetObjectHardwareAddressStringByRoom(uint physRoomID, uint objectID, EPhysicalComponentType physCompType, ELogicalComponentType logicalCompType, EModelResourceType modelResourceType)
        {
            // A deviceId still 0 at the end means nothing was resolved, and the method returns "".
            uint deviceId = 0;
            uint plinkDeviceId = 0;
            int connectorIndex = -1;

            if (physCompType != EPhysicalComponentType.Invalid)
            {
                deviceId = _physRooms[physRoomID].GetPhysicalComponent(objectID).IDofDevice;
                plinkDeviceId = _physRooms[physRoomID].GetPhysicalComponent(objectID).PLinkDevID;

                // Allocation tracker in kernel model wants the component index for cameras...
                if (physCompType == EPhysicalComponentType.Camera || physCompType == EPhysicalComponentType.ACPDCamera ||
                    physCompType == EPhysicalComponentType.ACPD30Camera || physCompType == EPhysicalComponentType.ACP8CamWiredMic)
                {
                    // Cameras are labelled by component index, not by connector, and the
                    // formatter's camera case returns only "Device : PLink".
                    return GetObjectHardwareAddressString(deviceId, physCompType, ELogicalComponentType.Invalid, EModelResourceType.Invalid, _physRooms[physRoomID].GetLogicalComponent(objectID).Index);
                }
                else
                {
                    // Takes the first allocated connector matching both component and room; the
                    // same component ID in another room does not match.
                    var connector = AllocatedConnectors.Where((conn) => conn.PhysicalComponentID == objectID && conn.PhysicalRoomID == physRoomID).FirstOrDefault();

                    if (connector == null)
                    {
                        // A physical component with no allocated connector has no address.
                        return "";
                    }

                    connectorIndex = connector.ConnectorIndex;
                }
            }
            else if (logicalCompType != ELogicalComponentType.Invalid)
            {
                deviceId = _physRooms[physRoomID].GetLogicalComponent(objectID).IDofDevice;
                plinkDeviceId = _physRooms[physRoomID].GetLogicalComponent(objectID).PlinkDeviceID;

                switch (logicalCompType)
                {
                    case ELogicalComponentType.Gpio:
                    case ELogicalComponentType.GpioOutput:
                    case ELogicalComponentType.Programmer:
                    case ELogicalComponentType.CustomGpio:
                    case ELogicalComponentType.CustomGpioOutput:
                        // GPIO and programmer components are placed by their PLink virtual
                        // connector index, not by a device connector, so they skip the connector
                        // search.
                        return GetObjectHardwareAddressString(deviceId, EPhysicalComponentType.Invalid, logicalCompType, EModelResourceType.Invalid, _physRooms[physRoomID].GetLogicalComponent(objectID).PlinkVirtualConnectorIndex, plinkDeviceId);
                    default:
                        {
                            // Other logical components take their connector from the physical
                            // component they are attached to.
                            uint physicalCompID = _physRooms[physRoomID].GetLogicalComponent(objectID).PhysicalComponentID;
                            var connector = AllocatedConnectors.Where((conn) => conn.PhysicalComponentID == physicalCompID && conn.PhysicalRoomID == physRoomID).FirstOrDefault();

                            if (connector == null)
                            {
                                return "";
                            }

                            connectorIndex = connector.ConnectorIndex;
                        }
                        break;
                }
            }
            else if (modelResourceType == EModelResourceType.FaderBlock ||
                     modelResourceType == EModelResourceType.ProcBlock ||
                     modelResourceType == EModelResourceType.AuxProcBlock)
            {
                deviceId = _physRooms[physRoomID].GetDeviceResource(objectID).IDofDevice;
                // For blocks, the device resource's own Index is the label index.
                connectorIndex = _physRooms[physRoomID].GetDeviceResource(objectID).Index;
            }

            if (deviceId == 0)
                return "";

            // Passes the component kind that selected the branch together with the resolved
            // values, so the formatter picks the same kind.
            return GetObjectHardwareAddressString(deviceId, physCompType, logicalCompType, modelResourceType, connectorIndex, plinkDeviceId);
        }

        /// <summary>
        /// The label of a physical component on its device's connector (and PLink unit).
        /// </summary>
        public string GetObjectHardwareAddressString(uint IDofDevice, EPhysicalComponentType physCompType, int index, uint plinkDeviceID)
        {
            return GetObjectHardwareAddressString(IDofDevice, physCompType, ELogicalComponentType.Invalid, EModelResourceType.Invalid, index, plinkDeviceID);
        }

        /// <summary>
        /// The label of a device resource (a block or a gating group) at its index.
        /// </summary>
        public string GetObjectHardwareAddressString(uint IDofDevice, EModelResourceType modelResourceType, int index, uint plinkDeviceID)
        {
            return GetObjectHardwareAddressString(IDofDevice, EPhysicalComponentType.Invalid, ELogicalComponentType.Invalid, modelResourceType, index, plinkDeviceID);
        }

        /// <summary>
        /// Builds the label "DeviceName :: Type(index+1)". The first non-Invalid of physical type,
        /// logical type and resource type decides the type text. Some types add the PLink device
        /// name, and some return early without a type or number. An unlisted physical or logical
        /// type gives "".
        /// </summary>
        string GetObjectHardwareAddressString(uint IDofDevice, EPhysicalComponentType physCompType, ELogicalComponentType logicalCompType, EModelResourceType modelResourceType, int index, uint plinkDeviceID = 0)
        {
            if (modelResourceType == EModelResourceType.GatingGroup)
            {
                // Gating groups need no device, and their index is used unchanged: index 4 gives
                // "Gating_Group4".
                return "Gating_Group" + index;
            }

            // The device and PLink IDs are used as lookup keys here, so the caller must pass IDs
            // that exist; a PLink ID of 0 means none.
            string prefix = _devices[IDofDevice].Name;
            string type = "";
            string plinkName = string.Empty;

            if (plinkDeviceID != 0)
            {
                plinkName = _pLinkDevices[plinkDeviceID].Name;
            }

            if (physCompType != EPhysicalComponentType.Invalid)
            {
                switch (physCompType)
                {
                    case EPhysicalComponentType.Invalid: break;
                    case EPhysicalComponentType.MicLineInAEC:
                    case EPhysicalComponentType.MicLineInAECFixed: type = "MicLineInAEC"; break;
                    case EPhysicalComponentType.MicLineIn: type = "MicLineIn"; break;
                    case EPhysicalComponentType.ACBDInput:
                    case EPhysicalComponentType.ACBDFFInput: type = "MicLineIn"; break;
                    case EPhysicalComponentType.MicLineOut:
                    case EPhysicalComponentType.ACBDFFOutput: type = "MicLineOut"; break;
                    case EPhysicalComponentType.Telco: type = "Telco"; break;
                    case EPhysicalComponentType.VOIP: type = "VOIP"; break;
                    case EPhysicalComponentType.Skype: type = "Skype"; break;
                    case EPhysicalComponentType.USB:
                        type = "USB";
                        // With a PLink name P2 on device D1 at index 2, the label becomes "D1 : P2
                        // :: USB3"; without one it is "D1 :: USB3".
                        if (plinkName != string.Empty)
                        {
                            prefix = prefix + " : " + plinkName;
                        }
                        break;
                    case EPhysicalComponentType.xUSB:
                        type = "xUSB";
                        if (plinkName != string.Empty)
                        {
                            prefix = prefix + " : " + plinkName;
                        }
                        break;
                    case EPhysicalComponentType.Speaker: 
                    case EPhysicalComponentType.ACBDFFSpeaker: type = "Speaker"; break;
                    case EPhysicalComponentType.CTHSpeaker: type = "CTHSpeaker"; break;
                    case EPhysicalComponentType.MicLineInput: type = "Mic/Line In"; break;
                    case EPhysicalComponentType.DanteInput: type = "DanteIn"; break;
                    case EPhysicalComponentType.DanteOutput: type = "DanteOut"; break;
                    case EPhysicalComponentType.Mic:
                        type = "Mic";
                        // The PLink name is added even when it is empty, so such a label reads "D1
                        // :  :: Mic1".
                        prefix = prefix + " : " + plinkName;
                        break;
                    case EPhysicalComponentType.ACPDCamera:
                    case EPhysicalComponentType.ACPD30Camera:
                    case EPhysicalComponentType.ACP8CamWiredMic:
                    case EPhysicalComponentType.Camera: 
                    case EPhysicalComponentType.ACP4:
                        // Camera and ACP4 labels stop at "Device : PLink" and carry no type or
                        // index.
                        return prefix = prefix + " : " + plinkName;
                    // The PLink name goes into the type text instead of the prefix, giving "D1 ::
                    // P2 : CTSpeaker1" for index 0.
                    case EPhysicalComponentType.CTSpeaker: type = plinkName + " : CTSpeaker"; break;
                    case EPhysicalComponentType.BMA360Speaker: type = plinkName + " : BMA360Speaker"; break;
                    case EPhysicalComponentType.DIALOG360Speaker: type = plinkName + " : DIALOG360Speaker"; break;
                    case EPhysicalComponentType.MobilePhone: type = "MobilePhone"; break;
                    case EPhysicalComponentType.Bluetooth: type = "Bluetooth"; break;
                    case EPhysicalComponentType.VoiceLift:
                        type = "VoiceLift";
                        // The PLink name replaces the device name, so the label is "P2 ::
                        // VoiceLift1".
                        prefix = plinkName;
                        break;
                    default: return "";
                }
            }
            else if (logicalCompType != ELogicalComponentType.Invalid)
            {
                switch (logicalCompType)
                {
                    case ELogicalComponentType.MicLineInAEC: type = "MicLineInAEC"; break;
                    case ELogicalComponentType.MicLineIn: type = "MicLineIn"; break;
                    // Several logical variants share one label text, so their labels differ only
                    // by device and index.
                    case ELogicalComponentType.NoWireMicPC: type = "MicLineIn"; break;
                    case ELogicalComponentType.MicLineOut: type = "MicLineOut"; break;
                    case ELogicalComponentType.Telco: type = "Telco"; break;
                    case ELogicalComponentType.TelcoNA: type = "Telco"; break;
                    case ELogicalComponentType.VOIP: type = "VOIP"; break;
                    case ELogicalComponentType.VOIPNA: type = "VOIP"; break;
                    case ELogicalComponentType.Skype: type = "Skype"; break;
                    case ELogicalComponentType.SkypeNA: type = "Skype"; break;
                    case ELogicalComponentType.USB:
                        type = "USB";
                        if (plinkName != string.Empty)
                        {
                            prefix = prefix + " : " + plinkName;
                        }
                        break;
                    case ELogicalComponentType.USBNA:
                        type = "USB";
                        if (plinkName != string.Empty)
                        {
                            prefix = prefix + " : " + plinkName;
                        }
                        break;
                    case ELogicalComponentType.xUSBPC:
                        type = "USB";
                        if (plinkName != string.Empty)
                        {
                            prefix = prefix + " : " + plinkName;
                        }
                        break;
                    case ELogicalComponentType.xUSBNA:
                        type = "USB";
                        if (plinkName != string.Empty)
                        {
                            prefix = prefix + " : " + plinkName;
                        }
                        break;
                    case ELogicalComponentType.Speaker: type = "Speaker"; break;
                    case ELogicalComponentType.MicLineInput: type = "Mic/Line In"; break;
                    case ELogicalComponentType.DanteInput: type = "DanteIn"; break;
                    case ELogicalComponentType.DanteOutput: type = "DanteOut"; break;
                    case ELogicalComponentType.Mic:
                        type = "Mic";
                        prefix = prefix + " : " + plinkName;
                        break;
                    case ELogicalComponentType.Gpio:
                    case ELogicalComponentType.GpioOutput:
                    case ELogicalComponentType.Programmer:
                    case ELogicalComponentType.CustomGpio:
                    case ELogicalComponentType.CustomGpioOutput:
                        {
                            // Finds the PLink device by the ID stored in its value, not by
                            // dictionary key; no match gives null.
                            var plinkDevice = _pLinkDevices.Where((pair) => pair.Value.ID == plinkDeviceID).Select((pair) => pair.Value).FirstOrDefault();

                            // GPIO labels are produced only for the four beamforming and CCT2
                            // PLink device kinds listed; any other kind, or no device, gives "".
                            if (plinkDevice == null ||
                                !(plinkDevice is WBeamForm2DeviceProps || plinkDevice is WCTBeamForm2DeviceProps ||
                                  plinkDevice is WCTHBeamForm2DeviceProps || plinkDevice is CCT2DeviceProps))
                            {
                                return "";
                            }

                            // GPIO labels name the device and PLink device only, for example "D1
                            // :: P2", with no type or pin index.
                            return prefix = prefix + " :: " + plinkDevice.Name;
                        }
                    case ELogicalComponentType.CTSpeaker1: type = plinkName + " : CTSpeaker"; break;
                    case ELogicalComponentType.CTSpeaker2: type = plinkName + " : CTSpeaker"; break;
                    case ELogicalComponentType.MicLineInputAuto: type = "Mic/Line In"; break;
                    case ELogicalComponentType.LineInputAuto: type = "LineInput"; break;
                    case ELogicalComponentType.NoWireMicAT: type = "Mobile"; break;
                    case ELogicalComponentType.NoWireLineOutAT: type = "Output"; break;
                    case ELogicalComponentType.NoWireSpeakerAT: type = "Speaker"; break;
                    case ELogicalComponentType.NoWireMicATNA: type = "Mobile"; break;
                    case ELogicalComponentType.NoWireMicBT: type = "Bluetooth"; break;
                    case ELogicalComponentType.NoWireSpeakerBT: type = "Bluetooth"; break;
                    case ELogicalComponentType.BMA360Speaker1: type = plinkName + " : BMA360Speaker"; break;
                    case ELogicalComponentType.DIALOG360Speaker1: type = plinkName + " : DIALOG360Speaker"; break;
                    // As in the physical case, the PLink name becomes the whole prefix.
                    case ELogicalComponentType.VoiceLift: type = "VoiceLift"; prefix = plinkName; break;
                    default: return "";
                }
            }
            else
            {
                // Reached only for resource types other than GatingGroup. ProcBlock and
                // AuxProcBlock are labelled "ProcBlock", and every other resource type is labelled
                // "Fader".
                if (modelResourceType == EModelResourceType.ProcBlock || modelResourceType == EModelResourceType.AuxProcBlock)
                    type = "ProcBlock";
                else
                    type = "Fader";
            }
            // Indexes are zero-based and labels one-based: device D1, ProcBlock, index 2 gives "D1
            // :: ProcBlock3".
            prefix = prefix + " :: " + type + (index+1);
            return prefix;
        }
    }
}
