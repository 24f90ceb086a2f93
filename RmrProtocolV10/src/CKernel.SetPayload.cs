/*
 * Decodes a serialized kernel record into this object and keeps the location path that each nested
 * object uses to address the kernel and its children. SetPayloadData walks one byte buffer with a
 * single running offset: identity strings and ID, fifteen fixed 32-bit counters, then
 * count-prefixed collections and single nested objects. Each collection is rebuilt from fresh
 * child objects that decode their own nested payloads, with ReadElementCount checking each count
 * against the bytes left. SetLocationNodes appends this object's node to a parent path, stores it
 * in LocationID and passes that path to the children. GetLocalObject and SetLocalObject compare a
 * requested path against LocationID to decide whether it names this kernel or one of its children.
 */
using System;

namespace RmrProtocol_V10
{
    public partial class CKernel : IRRoomRObj, System.ComponentModel.INotifyPropertyChanged
    {
        #region SetPayloadData Virtual Function
        /// <summary>
        /// Returns true only if the payload type matches, no exception occurs, every child decode
        /// in every collection succeeds, and ReadNewerPayload succeeds. With isCopy set, Name, ID
        /// and LocationID are still read past but not stored, so this object keeps its own identity
        /// and path while taking the rest of the content. With sendNotifications false, per-field
        /// change events are switched off for the whole read and a single "Kernel" event is raised
        /// at the end.
        /// </summary>
        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            // Starts optimistic and is cleared by any failing step, so one false anywhere in the
            // read makes the whole call return false.
            bool bRetVal = true;
            // Only the type tag that SetLocationNodes also writes for this object's own node is
            // accepted; any other payload is refused in the else branch without touching any
            // field.
            if (payload.Header.PayloadType == 1074)
            {
                // Any exception thrown while reading is caught below, so a short or malformed
                // buffer gives false instead of propagating to the caller.
                try
                {
                    if (!sendNotifications)
                    {
                        // Suppresses change events from the many property setters below; the flag
                        // is restored after the read or in the catch block.
                        _SendNotification = false;
                    }
                    // Single read cursor into payload.Payload shared by every read below, so the
                    // order of reads must match the writer's layout exactly.
                    uint dwStart = 0;
                    // The cursor is passed by reference, and the raw 4-byte read that follows
                    // takes its offset from it, so each nested item is expected to leave dwStart
                    // just past itself.
                    C1Packet.SPayload payload1 = C1Packet.ByteArrayToPayload(payload.Payload, ref dwStart);
                    // The nested item is decoded even when isCopy is set, because its bytes must
                    // still be consumed to keep the cursor aligned with later fields.
                    if (!isCopy) { Name = System.Text.Encoding.UTF8.GetString(payload1.Payload); }
                    // BitConverter reads in the machine's byte order, so the buffer must have been
                    // written with the same order.
                    if (!isCopy) { ID = System.BitConverter.ToUInt32(payload.Payload, (int)dwStart); }
                    // Advances past the ID even when isCopy skipped storing it; without this every
                    // later field would be read from the wrong position.
                    dwStart += 4;
                    C1Packet.SPayload payload2 = C1Packet.ByteArrayToPayload(payload.Payload, ref dwStart);
                    // Each text field arrives as its own nested payload whose body is decoded as
                    // UTF-8, read in a fixed order: StackName, SolutionName, Description, Author,
                    // MajorVersion, MinorVersion.
                    StackName = System.Text.Encoding.UTF8.GetString(payload2.Payload);
                    C1Packet.SPayload payload3 = C1Packet.ByteArrayToPayload(payload.Payload, ref dwStart);
                    SolutionName = System.Text.Encoding.UTF8.GetString(payload3.Payload);
                    C1Packet.SPayload payload4 = C1Packet.ByteArrayToPayload(payload.Payload, ref dwStart);
                    Description = System.Text.Encoding.UTF8.GetString(payload4.Payload);
                    C1Packet.SPayload payload5 = C1Packet.ByteArrayToPayload(payload.Payload, ref dwStart);
                    Author = System.Text.Encoding.UTF8.GetString(payload5.Payload);
                    C1Packet.SPayload payload6 = C1Packet.ByteArrayToPayload(payload.Payload, ref dwStart);
                    // Version numbers are kept as text, not as numbers, so whatever the sender
                    // wrote is stored unchanged.
                    MajorVersion = System.Text.Encoding.UTF8.GetString(payload6.Payload);
                    C1Packet.SPayload payload7 = C1Packet.ByteArrayToPayload(payload.Payload, ref dwStart);
                    MinorVersion = System.Text.Encoding.UTF8.GetString(payload7.Payload);
                    // A run of fifteen raw 32-bit values starts here, 60 bytes in total; for
                    // example, if dwStart is 40 at this point it is 100 when the first collection
                    // count is read.
                    NextPhysRoomID = System.BitConverter.ToUInt32(payload.Payload, (int)dwStart);
                    dwStart += 4;
                    NextNewDeviceID = System.BitConverter.ToUInt32(payload.Payload, (int)dwStart);
                    dwStart += 4;
                    NextKernelRoomChannelID = System.BitConverter.ToUInt32(payload.Payload, (int)dwStart);
                    dwStart += 4;
                    NextBeamForm2DevicePropsID = System.BitConverter.ToUInt32(payload.Payload, (int)dwStart);
                    dwStart += 4;
                    NextGPIOPinID = System.BitConverter.ToUInt32(payload.Payload, (int)dwStart);
                    dwStart += 4;
                    NextDevicePoolResourceID = System.BitConverter.ToUInt32(payload.Payload, (int)dwStart);
                    dwStart += 4;
                    NextSystemPoolResourceID = System.BitConverter.ToUInt32(payload.Payload, (int)dwStart);
                    dwStart += 4;
                    NextUserDefinedProjectPropID = System.BitConverter.ToUInt32(payload.Payload, (int)dwStart);
                    dwStart += 4;
                    NextProjectNoteID = System.BitConverter.ToUInt32(payload.Payload, (int)dwStart);
                    dwStart += 4;
                    NextCardID = System.BitConverter.ToUInt32(payload.Payload, (int)dwStart);
                    dwStart += 4;
                    NextOutputRefCustomTrackerID = System.BitConverter.ToUInt32(payload.Payload, (int)dwStart);
                    dwStart += 4;
                    // LocateTimeout sits inside the run of ID counters, so inserting or removing a
                    // field anywhere in this run would shift every value after it.
                    LocateTimeout = System.BitConverter.ToUInt32(payload.Payload, (int)dwStart);
                    dwStart += 4;
                    NextCTBeamForm2DevicePropsID = System.BitConverter.ToUInt32(payload.Payload, (int)dwStart);
                    dwStart += 4;
                    NextCTDanteBeamForm2DevicePropsID = System.BitConverter.ToUInt32(payload.Payload, (int)dwStart);
                    dwStart += 4;
                    NextBluetoothDevicePropsID = System.BitConverter.ToUInt32(payload.Payload, (int)dwStart);
                    dwStart += 4;
                    // Each collection is stored as a 4-byte element count followed by that many
                    // nested payloads; ReadElementCount throws if the count exceeds the bytes
                    // left, which lands in the catch block.
                    _BeamFormingMicrophonesCount = ReadElementCount(payload.Payload, dwStart);
                    // ReadElementCount does not move the cursor, so the caller steps past the
                    // 4-byte count itself.
                    dwStart += 4;
                    // The collection is replaced by a new array, so children held before this call
                    // are no longer referenced from this collection.
                    _BeamFormingMicrophones = new CBeamFormingMicrophone[_BeamFormingMicrophonesCount];
                    // A count of zero gives an empty array and no nested reads, leaving the cursor
                    // just after the count.
                    for (int ii = 0; ii < _BeamFormingMicrophonesCount; ii++)
                    {
                        // Each element's nested payload is split off first and then handed to a
                        // fresh child, which decodes it with the same isCopy and sendNotifications
                        // settings.
                        C1Packet.SPayload payload1401 = C1Packet.ByteArrayToPayload(payload.Payload, ref dwStart);
                        BeamFormingMicrophones[ii] = new CBeamFormingMicrophone();
                        // When a child refuses its payload the loop stops and the result becomes
                        // false, leaving the remaining slots of this array null; reading then
                        // continues with the next count from wherever dwStart stands.
                        if (!BeamFormingMicrophones[ii].SetPayloadData(payload1401, isCopy, sendNotifications))
                        {
                            bRetVal = false;
                            break;
                        }
                    }
                    // Same count-then-elements layout as above, repeated for each collection in a
                    // fixed order that must match the writer.
                    _DevicesCount = ReadElementCount(payload.Payload, dwStart);
                    dwStart += 4;
                    _Devices = new CGRDevice[_DevicesCount];
                    for (int ii = 0; ii < _DevicesCount; ii++)
                    {
                        C1Packet.SPayload payload1402 = C1Packet.ByteArrayToPayload(payload.Payload, ref dwStart);
                        Devices[ii] = new CGRDevice();
                        if (!Devices[ii].SetPayloadData(payload1402, isCopy, sendNotifications))
                        {
                            bRetVal = false;
                            break;
                        }
                    }
                    // The kernel's stored path is always consumed so the cursor stays aligned, but
                    // it is applied only when not copying, so a copy keeps this object's current
                    // path.
                    C1Packet.SPayload payload1403 = C1Packet.ByteArrayToPayload(payload.Payload, ref dwStart);
                    if (!isCopy) { LocationID.SetPayloadData(payload1403, isCopy, sendNotifications); }
                    // Physical rooms follow the location path directly; the position of every
                    // collection in this sequence is part of the wire layout.
                    _PhysicalRoomsCount = ReadElementCount(payload.Payload, dwStart);
                    dwStart += 4;
                    _PhysicalRooms = new CPhysicalRoom[_PhysicalRoomsCount];
                    for (int ii = 0; ii < _PhysicalRoomsCount; ii++)
                    {
                        C1Packet.SPayload payload1404 = C1Packet.ByteArrayToPayload(payload.Payload, ref dwStart);
                        PhysicalRooms[ii] = new CPhysicalRoom();
                        if (!PhysicalRooms[ii].SetPayloadData(payload1404, isCopy, sendNotifications))
                        {
                            bRetVal = false;
                            break;
                        }
                    }
                    // A single nested object with no count in front of it, unlike the collections
                    // around it.
                    C1Packet.SPayload payload1405 = C1Packet.ByteArrayToPayload(payload.Payload, ref dwStart);
                    // Decoded into the object already held in SystemRoom rather than a new
                    // instance, and its result does not change bRetVal.
                    SystemRoom.SetPayloadData(payload1405, isCopy, sendNotifications);
                    _DanteBoxesCount = ReadElementCount(payload.Payload, dwStart);
                    dwStart += 4;
                    _DanteBoxes = new CDanteInput[_DanteBoxesCount];
                    for (int ii = 0; ii < _DanteBoxesCount; ii++)
                    {
                        C1Packet.SPayload payload1406 = C1Packet.ByteArrayToPayload(payload.Payload, ref dwStart);
                        DanteBoxes[ii] = new CDanteInput();
                        if (!DanteBoxes[ii].SetPayloadData(payload1406, isCopy, sendNotifications))
                        {
                            bRetVal = false;
                            break;
                        }
                    }
                    // Connectors in use, device pool resources, allocated connectors, device
                    // allocations, GPIO pins and kernel room channels follow, each as its own
                    // count-prefixed collection.
                    _ConnectorsInUseArrayCount = ReadElementCount(payload.Payload, dwStart);
                    dwStart += 4;
                    _ConnectorsInUseArray = new CConnectorsInUse[_ConnectorsInUseArrayCount];
                    for (int ii = 0; ii < _ConnectorsInUseArrayCount; ii++)
                    {
                        C1Packet.SPayload payload1407 = C1Packet.ByteArrayToPayload(payload.Payload, ref dwStart);
                        ConnectorsInUseArray[ii] = new CConnectorsInUse();
                        if (!ConnectorsInUseArray[ii].SetPayloadData(payload1407, isCopy, sendNotifications))
                        {
                            bRetVal = false;
                            break;
                        }
                    }
                    _DevicePoolResourcesCount = ReadElementCount(payload.Payload, dwStart);
                    dwStart += 4;
                    _DevicePoolResources = new CDevicePoolResource[_DevicePoolResourcesCount];
                    for (int ii = 0; ii < _DevicePoolResourcesCount; ii++)
                    {
                        C1Packet.SPayload payload1408 = C1Packet.ByteArrayToPayload(payload.Payload, ref dwStart);
                        DevicePoolResources[ii] = new CDevicePoolResource();
                        if (!DevicePoolResources[ii].SetPayloadData(payload1408, isCopy, sendNotifications))
                        {
                            bRetVal = false;
                            break;
                        }
                    }
                    _AllocatedConnectorsCount = ReadElementCount(payload.Payload, dwStart);
                    dwStart += 4;
                    _AllocatedConnectors = new CChannelConnector[_AllocatedConnectorsCount];
                    for (int ii = 0; ii < _AllocatedConnectorsCount; ii++)
                    {
                        C1Packet.SPayload payload1409 = C1Packet.ByteArrayToPayload(payload.Payload, ref dwStart);
                        AllocatedConnectors[ii] = new CChannelConnector();
                        if (!AllocatedConnectors[ii].SetPayloadData(payload1409, isCopy, sendNotifications))
                        {
                            bRetVal = false;
                            break;
                        }
                    }
                    _PLinkDeviceAllocationsCount = ReadElementCount(payload.Payload, dwStart);
                    dwStart += 4;
                    _PLinkDeviceAllocations = new CPLinkDeviceAllocation[_PLinkDeviceAllocationsCount];
                    for (int ii = 0; ii < _PLinkDeviceAllocationsCount; ii++)
                    {
                        C1Packet.SPayload payload1410 = C1Packet.ByteArrayToPayload(payload.Payload, ref dwStart);
                        PLinkDeviceAllocations[ii] = new CPLinkDeviceAllocation();
                        if (!PLinkDeviceAllocations[ii].SetPayloadData(payload1410, isCopy, sendNotifications))
                        {
                            bRetVal = false;
                            break;
                        }
                    }
                    _GPIOPinsCount = ReadElementCount(payload.Payload, dwStart);
                    dwStart += 4;
                    _GPIOPins = new CGPIOPin[_GPIOPinsCount];
                    for (int ii = 0; ii < _GPIOPinsCount; ii++)
                    {
                        C1Packet.SPayload payload1411 = C1Packet.ByteArrayToPayload(payload.Payload, ref dwStart);
                        GPIOPins[ii] = new CGPIOPin();
                        if (!GPIOPins[ii].SetPayloadData(payload1411, isCopy, sendNotifications))
                        {
                            bRetVal = false;
                            break;
                        }
                    }
                    _KernelRoomChannelsCount = ReadElementCount(payload.Payload, dwStart);
                    dwStart += 4;
                    _KernelRoomChannels = new CKernelRoomChannel[_KernelRoomChannelsCount];
                    for (int ii = 0; ii < _KernelRoomChannelsCount; ii++)
                    {
                        C1Packet.SPayload payload1412 = C1Packet.ByteArrayToPayload(payload.Payload, ref dwStart);
                        KernelRoomChannels[ii] = new CKernelRoomChannel();
                        if (!KernelRoomChannels[ii].SetPayloadData(payload1412, isCopy, sendNotifications))
                        {
                            bRetVal = false;
                            break;
                        }
                    }
                    // Another single nested object between two collections; its payload is always
                    // consumed so the next count lands at the right offset.
                    C1Packet.SPayload payload1413 = C1Packet.ByteArrayToPayload(payload.Payload, ref dwStart);
                    // Like SystemRoom, the existing StackSettingsObj decodes in place and its
                    // result is not folded into bRetVal.
                    StackSettingsObj.SetPayloadData(payload1413, isCopy, sendNotifications);
                    // From here the remaining collections use the same layout, each rebuilt as a
                    // fresh array sized by its checked count.
                    _ControllerAllocationObjArrayCount = ReadElementCount(payload.Payload, dwStart);
                    dwStart += 4;
                    _ControllerAllocationObjArray = new CControllerAllocationObj[_ControllerAllocationObjArrayCount];
                    for (int ii = 0; ii < _ControllerAllocationObjArrayCount; ii++)
                    {
                        C1Packet.SPayload payload1414 = C1Packet.ByteArrayToPayload(payload.Payload, ref dwStart);
                        ControllerAllocationObjArray[ii] = new CControllerAllocationObj();
                        if (!ControllerAllocationObjArray[ii].SetPayloadData(payload1414, isCopy, sendNotifications))
                        {
                            bRetVal = false;
                            break;
                        }
                    }
                    _DeviceCardPairArrayCount = ReadElementCount(payload.Payload, dwStart);
                    dwStart += 4;
                    _DeviceCardPairArray = new CDeviceCardPair[_DeviceCardPairArrayCount];
                    for (int ii = 0; ii < _DeviceCardPairArrayCount; ii++)
                    {
                        C1Packet.SPayload payload1415 = C1Packet.ByteArrayToPayload(payload.Payload, ref dwStart);
                        DeviceCardPairArray[ii] = new CDeviceCardPair();
                        if (!DeviceCardPairArray[ii].SetPayloadData(payload1415, isCopy, sendNotifications))
                        {
                            bRetVal = false;
                            break;
                        }
                    }
                    _DevCardArrayCount = ReadElementCount(payload.Payload, dwStart);
                    dwStart += 4;
                    _DevCardArray = new CDevCard[_DevCardArrayCount];
                    for (int ii = 0; ii < _DevCardArrayCount; ii++)
                    {
                        C1Packet.SPayload payload1416 = C1Packet.ByteArrayToPayload(payload.Payload, ref dwStart);
                        DevCardArray[ii] = new CDevCard();
                        if (!DevCardArray[ii].SetPayloadData(payload1416, isCopy, sendNotifications))
                        {
                            bRetVal = false;
                            break;
                        }
                    }
                    _TimpDevicePropObjsCount = ReadElementCount(payload.Payload, dwStart);
                    dwStart += 4;
                    _TimpDevicePropObjs = new CTimpDeviceProps[_TimpDevicePropObjsCount];
                    for (int ii = 0; ii < _TimpDevicePropObjsCount; ii++)
                    {
                        C1Packet.SPayload payload1417 = C1Packet.ByteArrayToPayload(payload.Payload, ref dwStart);
                        TimpDevicePropObjs[ii] = new CTimpDeviceProps();
                        if (!TimpDevicePropObjs[ii].SetPayloadData(payload1417, isCopy, sendNotifications))
                        {
                            bRetVal = false;
                            break;
                        }
                    }
                    _SystemPoolResourcesCount = ReadElementCount(payload.Payload, dwStart);
                    dwStart += 4;
                    _SystemPoolResources = new CSystemPoolResource[_SystemPoolResourcesCount];
                    for (int ii = 0; ii < _SystemPoolResourcesCount; ii++)
                    {
                        C1Packet.SPayload payload1418 = C1Packet.ByteArrayToPayload(payload.Payload, ref dwStart);
                        SystemPoolResources[ii] = new CSystemPoolResource();
                        if (!SystemPoolResources[ii].SetPayloadData(payload1418, isCopy, sendNotifications))
                        {
                            bRetVal = false;
                            break;
                        }
                    }
                    _BeamForm2DevicePropsCount = ReadElementCount(payload.Payload, dwStart);
                    dwStart += 4;
                    _BeamForm2DeviceProps = new CBeamForm2DeviceProps[_BeamForm2DevicePropsCount];
                    for (int ii = 0; ii < _BeamForm2DevicePropsCount; ii++)
                    {
                        C1Packet.SPayload payload1419 = C1Packet.ByteArrayToPayload(payload.Payload, ref dwStart);
                        BeamForm2DeviceProps[ii] = new CBeamForm2DeviceProps();
                        if (!BeamForm2DeviceProps[ii].SetPayloadData(payload1419, isCopy, sendNotifications))
                        {
                            bRetVal = false;
                            break;
                        }
                    }
                    _UserDefinedProjectPropertiesCount = ReadElementCount(payload.Payload, dwStart);
                    dwStart += 4;
                    _UserDefinedProjectProperties = new CUserDefinedProjectProperty[_UserDefinedProjectPropertiesCount];
                    for (int ii = 0; ii < _UserDefinedProjectPropertiesCount; ii++)
                    {
                        C1Packet.SPayload payload1420 = C1Packet.ByteArrayToPayload(payload.Payload, ref dwStart);
                        UserDefinedProjectProperties[ii] = new CUserDefinedProjectProperty();
                        if (!UserDefinedProjectProperties[ii].SetPayloadData(payload1420, isCopy, sendNotifications))
                        {
                            bRetVal = false;
                            break;
                        }
                    }
                    // Project notes, output trackers and the later device property collections
                    // follow in this fixed order; each loop stops at the first failing child.
                    _ProjectNotesCount = ReadElementCount(payload.Payload, dwStart);
                    dwStart += 4;
                    _ProjectNotes = new CProjectNote[_ProjectNotesCount];
                    for (int ii = 0; ii < _ProjectNotesCount; ii++)
                    {
                        C1Packet.SPayload payload1421 = C1Packet.ByteArrayToPayload(payload.Payload, ref dwStart);
                        ProjectNotes[ii] = new CProjectNote();
                        if (!ProjectNotes[ii].SetPayloadData(payload1421, isCopy, sendNotifications))
                        {
                            bRetVal = false;
                            break;
                        }
                    }
                    // The nested payload variables are numbered in sequence, but the code uses
                    // only the local variable, so the numbering has no effect on what is read.
                    _OutputRefCustomTrackersCount = ReadElementCount(payload.Payload, dwStart);
                    dwStart += 4;
                    _OutputRefCustomTrackers = new COutputRefCustomTracker[_OutputRefCustomTrackersCount];
                    for (int ii = 0; ii < _OutputRefCustomTrackersCount; ii++)
                    {
                        C1Packet.SPayload payload1423 = C1Packet.ByteArrayToPayload(payload.Payload, ref dwStart);
                        OutputRefCustomTrackers[ii] = new COutputRefCustomTracker();
                        if (!OutputRefCustomTrackers[ii].SetPayloadData(payload1423, isCopy, sendNotifications))
                        {
                            bRetVal = false;
                            break;
                        }
                    }
                    _Dialog20DevicePropsArrayCount = ReadElementCount(payload.Payload, dwStart);
                    dwStart += 4;
                    _Dialog20DevicePropsArray = new CDialog20DeviceProps[_Dialog20DevicePropsArrayCount];
                    for (int ii = 0; ii < _Dialog20DevicePropsArrayCount; ii++)
                    {
                        C1Packet.SPayload payload1424 = C1Packet.ByteArrayToPayload(payload.Payload, ref dwStart);
                        Dialog20DevicePropsArray[ii] = new CDialog20DeviceProps();
                        if (!Dialog20DevicePropsArray[ii].SetPayloadData(payload1424, isCopy, sendNotifications))
                        {
                            bRetVal = false;
                            break;
                        }
                    }
                    _CP2USBExpanderDevicePropsArrayCount = ReadElementCount(payload.Payload, dwStart);
                    dwStart += 4;
                    _CP2USBExpanderDevicePropsArray = new CCP2USBExpanderDeviceProps[_CP2USBExpanderDevicePropsArrayCount];
                    for (int ii = 0; ii < _CP2USBExpanderDevicePropsArrayCount; ii++)
                    {
                        C1Packet.SPayload payload1425 = C1Packet.ByteArrayToPayload(payload.Payload, ref dwStart);
                        CP2USBExpanderDevicePropsArray[ii] = new CCP2USBExpanderDeviceProps();
                        if (!CP2USBExpanderDevicePropsArray[ii].SetPayloadData(payload1425, isCopy, sendNotifications))
                        {
                            bRetVal = false;
                            break;
                        }
                    }
                    _CP2GPIOExpanderDevicePropsArrayCount = ReadElementCount(payload.Payload, dwStart);
                    dwStart += 4;
                    _CP2GPIOExpanderDevicePropsArray = new CCP2GPIOExpanderDeviceProps[_CP2GPIOExpanderDevicePropsArrayCount];
                    for (int ii = 0; ii < _CP2GPIOExpanderDevicePropsArrayCount; ii++)
                    {
                        C1Packet.SPayload payload1426 = C1Packet.ByteArrayToPayload(payload.Payload, ref dwStart);
                        CP2GPIOExpanderDevicePropsArray[ii] = new CCP2GPIOExpanderDeviceProps();
                        if (!CP2GPIOExpanderDevicePropsArray[ii].SetPayloadData(payload1426, isCopy, sendNotifications))
                        {
                            bRetVal = false;
                            break;
                        }
                    }
                    _HuddleDevicePropsCount = ReadElementCount(payload.Payload, dwStart);
                    dwStart += 4;
                    _HuddleDeviceProps = new CHuddleDeviceProps[_HuddleDevicePropsCount];
                    for (int ii = 0; ii < _HuddleDevicePropsCount; ii++)
                    {
                        C1Packet.SPayload payload1427 = C1Packet.ByteArrayToPayload(payload.Payload, ref dwStart);
                        HuddleDeviceProps[ii] = new CHuddleDeviceProps();
                        if (!HuddleDeviceProps[ii].SetPayloadData(payload1427, isCopy, sendNotifications))
                        {
                            bRetVal = false;
                            break;
                        }
                    }
                    _CTBeamForm2DevicePropsCount = ReadElementCount(payload.Payload, dwStart);
                    dwStart += 4;
                    _CTBeamForm2DeviceProps = new CCTBeamForm2DeviceProps[_CTBeamForm2DevicePropsCount];
                    for (int ii = 0; ii < _CTBeamForm2DevicePropsCount; ii++)
                    {
                        C1Packet.SPayload payload1428 = C1Packet.ByteArrayToPayload(payload.Payload, ref dwStart);
                        CTBeamForm2DeviceProps[ii] = new CCTBeamForm2DeviceProps();
                        if (!CTBeamForm2DeviceProps[ii].SetPayloadData(payload1428, isCopy, sendNotifications))
                        {
                            bRetVal = false;
                            break;
                        }
                    }
                    _CTDanteBeamForm2DevicePropsCount = ReadElementCount(payload.Payload, dwStart);
                    dwStart += 4;
                    _CTDanteBeamForm2DeviceProps = new CCTDanteBeamForm2DeviceProps[_CTDanteBeamForm2DevicePropsCount];
                    for (int ii = 0; ii < _CTDanteBeamForm2DevicePropsCount; ii++)
                    {
                        C1Packet.SPayload payload1429 = C1Packet.ByteArrayToPayload(payload.Payload, ref dwStart);
                        CTDanteBeamForm2DeviceProps[ii] = new CCTDanteBeamForm2DeviceProps();
                        if (!CTDanteBeamForm2DeviceProps[ii].SetPayloadData(payload1429, isCopy, sendNotifications))
                        {
                            bRetVal = false;
                            break;
                        }
                    }
                    _BluetoothDevicePropsCount = ReadElementCount(payload.Payload, dwStart);
                    dwStart += 4;
                    _BluetoothDeviceProps = new CBluetoothDeviceProps[_BluetoothDevicePropsCount];
                    for (int ii = 0; ii < _BluetoothDevicePropsCount; ii++)
                    {
                        C1Packet.SPayload payload1430 = C1Packet.ByteArrayToPayload(payload.Payload, ref dwStart);
                        BluetoothDeviceProps[ii] = new CBluetoothDeviceProps();
                        if (!BluetoothDeviceProps[ii].SetPayloadData(payload1430, isCopy, sendNotifications))
                        {
                            bRetVal = false;
                            break;
                        }
                    }
                    // Two single version objects close the fixed part of the layout; both decode
                    // into existing instances in place.
                    C1Packet.SPayload payload1431 = C1Packet.ByteArrayToPayload(payload.Payload, ref dwStart);
                    OriginalVersion.SetPayloadData(payload1431, isCopy, sendNotifications);
                    C1Packet.SPayload payload1432 = C1Packet.ByteArrayToPayload(payload.Payload, ref dwStart);
                    CurrentVersion.SetPayloadData(payload1432, isCopy, sendNotifications);
                    // Whatever follows the fixed layout is read by ReadNewerPayload from the
                    // current cursor; the AND keeps any earlier false, so true here cannot undo a
                    // failure above.
                    bRetVal &= ReadNewerPayload(payload.Payload, ref dwStart, isCopy, sendNotifications);
                    // When notifications were off, they are switched back on and one summary
                    // change event is raised once the whole read completes; on an exception the
                    // catch below switches them back on.
                    if (!sendNotifications)
                    {
                        _SendNotification = true;
                        // Notifications are re-enabled before the event is raised, so the summary
                        // event is actually sent.
                        OnPropertyChanged("Kernel");
                    }
                }
                catch
                {
                    // Fields and collections already assigned before the exception keep their new
                    // values; only the return value shows the read failed partway.
                    bRetVal = false;
                    // Restores the flag only when this call cleared it, so a caller that had
                    // notifications on is not affected.
                    if (!sendNotifications) _SendNotification = true;
                }
            }
            else
            {
                // A wrong payload type leaves every field, collection and notification flag
                // unchanged.
                bRetVal = false;
            }
            return bRetVal;
        }
        #endregion // SetPayloadData Virtual Function

        /// <summary>
        /// Reads a 4-byte element count at offset and rejects it if it exceeds the bytes left after
        /// the count, so a corrupt count cannot make the caller allocate an array larger than the
        /// buffer. For example, with a 100-byte buffer and offset 90, 6 bytes remain after the
        /// count, so 6 passes and 7 throws.
        /// </summary>
        private static uint ReadElementCount(byte[] buffer, uint offset)
        {
            // If fewer than 4 bytes remain at offset, BitConverter throws before the check runs,
            // which the caller's catch also handles.
            uint count = System.BitConverter.ToUInt32(buffer, (int)offset);
            // The arithmetic is done in long so that subtracting offset and 4 cannot wrap around
            // as it would with uint values.
            if ((long)count > (long)buffer.Length - (long)offset - 4)
            {
                throw new ArgumentOutOfRangeException("buffer");
            }
            return count;
        }
      
        #region SetLocationNodes Virtual Function
        /// <summary>
        /// Builds this kernel's path from the parent path in nodes when addNode is true, then
        /// passes the resulting path to every child it visits, so each child's path extends this
        /// one. With addNode false, LocationID is left as it is and only the existing path is
        /// passed down.
        /// </summary>
        public virtual void SetLocationNodes(RmrProtocol_V10.CIDNode[] nodes, bool addNode = true)
        {
            if (addNode)
            {
                // This kernel's node pairs its ID with the same type tag that SetPayloadData
                // accepts, so ID should be set before the path is built.
                CIDNode thisNode = new CIDNode();
                thisNode.ObjectID = ID;
                thisNode.Type = 1074;
                // Copies the parent path into an array one slot longer rather than changing the
                // caller's array; for a parent path of 2 nodes this gives 3, with this node in the
                // last slot.
                CIDNode[] newNodes = new CIDNode[(nodes.Length + 1)];
                for (int ii = 0; ii < nodes.Length; ii++)
                {
                    newNodes[ii] = nodes[ii];
                }
                newNodes[(newNodes.Length - 1)] = thisNode;
                // The location object is rebuilt from scratch here: version, node count as a byte,
                // and the new node array.
                LocationID.VersionNumber = 1;
                LocationID.Count = (byte)newNodes.Length;
                LocationID.IDNode = newNodes;
                C1Packet.SPayload payload;
                // Serializes the updated location once only to learn its encoded length, which is
                // stored as TotalSize so the size matches the node count just set.
                LocationID.GetPayloadData(out payload);
                LocationID.TotalSize = payload.Header.PayloadLength;
            }
            // Each child receives the newly built path and true, so it appends its own node on top
            // of this kernel's path.
            foreach (CBeamFormingMicrophone obj in _BeamFormingMicrophones)
            {
                obj.SetLocationNodes(this.LocationID.IDNode, true);
            }
            foreach (CGRDevice obj in _Devices)
            {
                obj.SetLocationNodes(this.LocationID.IDNode, true);
            }
            foreach (CPhysicalRoom obj in _PhysicalRooms)
            {
                obj.SetLocationNodes(this.LocationID.IDNode, true);
            }
            // Single nested objects are reached through their backing fields and receive the same
            // path as the collection members.
            this._SystemRoom.SetLocationNodes(this.LocationID.IDNode, true);
            foreach (CDanteInput obj in _DanteBoxes)
            {
                obj.SetLocationNodes(this.LocationID.IDNode, true);
            }
            foreach (CConnectorsInUse obj in _ConnectorsInUseArray)
            {
                obj.SetLocationNodes(this.LocationID.IDNode, true);
            }
            foreach (CDevicePoolResource obj in _DevicePoolResources)
            {
                obj.SetLocationNodes(this.LocationID.IDNode, true);
            }
            foreach (CChannelConnector obj in _AllocatedConnectors)
            {
                obj.SetLocationNodes(this.LocationID.IDNode, true);
            }
            foreach (CPLinkDeviceAllocation obj in _PLinkDeviceAllocations)
            {
                obj.SetLocationNodes(this.LocationID.IDNode, true);
            }
            foreach (CGPIOPin obj in _GPIOPins)
            {
                obj.SetLocationNodes(this.LocationID.IDNode, true);
            }
            foreach (CKernelRoomChannel obj in _KernelRoomChannels)
            {
                obj.SetLocationNodes(this.LocationID.IDNode, true);
            }
            this._StackSettingsObj.SetLocationNodes(this.LocationID.IDNode, true);
            foreach (CControllerAllocationObj obj in _ControllerAllocationObjArray)
            {
                obj.SetLocationNodes(this.LocationID.IDNode, true);
            }
            foreach (CTimpDeviceProps obj in _TimpDevicePropObjs)
            {
                obj.SetLocationNodes(this.LocationID.IDNode, true);
            }
            foreach (CBeamForm2DeviceProps obj in _BeamForm2DeviceProps)
            {
                obj.SetLocationNodes(this.LocationID.IDNode, true);
            }
            foreach (CDialog20DeviceProps obj in _Dialog20DevicePropsArray)
            {
                obj.SetLocationNodes(this.LocationID.IDNode, true);
            }
            foreach (CCP2USBExpanderDeviceProps obj in _CP2USBExpanderDevicePropsArray)
            {
                obj.SetLocationNodes(this.LocationID.IDNode, true);
            }
            foreach (CCP2GPIOExpanderDeviceProps obj in _CP2GPIOExpanderDevicePropsArray)
            {
                obj.SetLocationNodes(this.LocationID.IDNode, true);
            }
            foreach (CHuddleDeviceProps obj in _HuddleDeviceProps)
            {
                obj.SetLocationNodes(this.LocationID.IDNode, true);
            }
            foreach (CCTBeamForm2DeviceProps obj in _CTBeamForm2DeviceProps)
            {
                obj.SetLocationNodes(this.LocationID.IDNode, true);
            }
            foreach (CCTDanteBeamForm2DeviceProps obj in _CTDanteBeamForm2DeviceProps)
            {
                obj.SetLocationNodes(this.LocationID.IDNode, true);
            }
            foreach (CBluetoothDeviceProps obj in _BluetoothDeviceProps)
            {
                obj.SetLocationNodes(this.LocationID.IDNode, true);
            }
            // Both version objects are placed under this kernel's path the same way as the
            // collection members.
            this._OriginalVersion.SetLocationNodes(this.LocationID.IDNode, true);
            this._CurrentVersion.SetLocationNodes(this.LocationID.IDNode, true);
            // Runs last so that all fixed-layout children have received the path before
            // SetNewerLocationNodes handles the rest.
            SetNewerLocationNodes();
        }
        #endregion // SetLocationNodes Virtual Function

        #region GetLocalObject Virtual Function
        /// <summary>
        /// Returns this kernel when locationid equals its own path, the result of
        /// GetLocalObjectFromChild when locationid is longer and starts with this path, and null
        /// otherwise. For example, with own path [A,B], a query of [A,B] returns this, [A,B,C] is
        /// passed on to the children, and [A,X] or [A] returns null.
        /// </summary>
        public virtual object GetLocalObject(RmrProtocol_V10.CLocationID locationid)
        {
            object retObj = null;
            RmrProtocol_V10.CLocationID thisLocationID = this.LocationID;
            // A requested path shorter than this kernel's own path cannot name this object or
            // anything below it, so it returns null without comparing.
            if (thisLocationID.Count <= locationid.Count)
            {
                bool bFoundMatch = true;
                UInt16 jj;
                // Compares only the first Count nodes, so this path must be a prefix of the
                // requested one; the first differing node ends the search.
                for (jj = 0; jj < thisLocationID.Count; jj++)
                {
                    if (!thisLocationID.IDNode[jj].Equals(locationid.IDNode[jj]))
                    {
                        bFoundMatch = false;
                        break;
                    }
                }
                if (bFoundMatch)
                {
                    // Extra nodes beyond this kernel's path identify a descendant, so the lookup
                    // moves on to the children.
                    if (locationid.Count > thisLocationID.Count)
                    {
                        retObj = GetLocalObjectFromChild(locationid);
                    }
                    else
                    {
                        retObj = this;
                    }
                }
            }
            return retObj;
        }
        #endregion // GetLocalObject Virtual Function
        
        #region SetLocalObject Virtual Function
        /// <summary>
        /// Uses the same path matching as GetLocalObject, but writes instead of reads: an exact
        /// match copies values from obj into this kernel, a longer matching path is passed to
        /// SetLocalObjectToChild, and any other path returns false.
        /// </summary>
        public virtual bool SetLocalObject(RmrProtocol_V10.CLocationID locationid, object obj)
        {
            bool retVal = false;
            RmrProtocol_V10.CLocationID thisLocationID = this.LocationID;
            // A shorter requested path is rejected at once, leaving this object unchanged.
            if (thisLocationID.Count <= locationid.Count)
            {
                bool bFoundMatch = true;
                UInt16 jj;
                // The prefix test matches GetLocalObject's node by node, so both methods accept
                // the same paths.
                for (jj = 0; jj < thisLocationID.Count; jj++)
                {
                    if (!thisLocationID.IDNode[jj].Equals(locationid.IDNode[jj]))
                    {
                        bFoundMatch = false;
                        break;
                    }
                }
                if (bFoundMatch)
                {
                    if (locationid.Count > thisLocationID.Count)
                    {
                        // The child handler's result is returned as is, so false can come either
                        // from a path mismatch here or from a child.
                        retVal = SetLocalObjectToChild(locationid, obj);
                    }
                    else
                    {
                        // At an exact match, obj must be a CKernel; any other type leaves this
                        // object unchanged and returns false.
                        if (obj is CKernel)
                        {
                            // Copies values into this existing instance rather than replacing it,
                            // so references others hold to this kernel stay valid.
                            this.SetValues((CKernel)obj);
                            retVal = true;
                        }
                    }
                }
            }
            // True only when the values were applied here or a child reported success.
            return retVal;
        }
        #endregion // SetLocalObject Virtual Function
    }
}
