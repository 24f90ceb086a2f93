/*
 * Packs a kernel object and everything it holds into one flat byte payload, initialized with
 * PID_KERNEL_DATA and HINTS_FILE_TRANSFER_COMPONENT. GetPayloadData works in two passes. First it
 * asks each single child object, and each element of 26 child arrays, for its own payload, summing
 * the array elements' lengths in dataSize. Then it allocates one buffer of the computed size and
 * copies strings, 32-bit scalars, counts and child payloads into it in a fixed order, with xfer
 * tracking the write offset. The size sum and the packing pass must list the same fields, because
 * their order is the byte layout; afterwards AppendNewerPayload and CalculatePayloadLength finish
 * the payload, and any exception becomes a false return.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace RmrProtocol_V10
{
    public partial class CKernel : IRRoomRObj, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Returns true with a filled payload, or false if any step threw. The out parameter is
        /// always assigned because InitPayload runs before the try block. Being virtual, a derived
        /// class can replace the whole layout, while callers depend only on the bool and the
        /// payload.
        /// </summary>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            // Only the catch block sets this to false, so a true result means every child packed
            // and every copy fit inside the buffer.
            bool bRet = true;
            // Runs outside the try so payload is definitely assigned even if everything below
            // fails. On a false return the caller gets this initial state plus any Payload
            // assignment made before the exception.
            C1Packet.InitPayload(out payload, C1Packet.PIDS.PID_KERNEL_DATA, C1Packet.HINTS.HINTS_FILE_TRANSFER_COMPONENT);

            // Everything below is one all-or-nothing block. An exception from a child, a null
            // array field (whose Length access throws), or a copy that overruns the buffer lands
            // in the catch and becomes a false return.
            try
            {
                // Each of the seven descriptive strings is wrapped as a payload of its own. Only
                // its Header.PayloadLength is used below to size the buffer and advance the
                // offset, while PayloadToByteArray supplies the bytes.
                C1Packet.SPayload KernelNamePayload = C1Packet.CreateStringPayload(_Kernel.Name);
                C1Packet.SPayload StackNamePayload = C1Packet.CreateStringPayload(_Kernel.StackName);
                C1Packet.SPayload SolutionNamePayload = C1Packet.CreateStringPayload(_Kernel.SolutionName);
                C1Packet.SPayload DescriptionPayload = C1Packet.CreateStringPayload(_Kernel.Description);
                C1Packet.SPayload AuthorPayload = C1Packet.CreateStringPayload(_Kernel.Author);
                // The two version fields are packed as strings here, which is separate from the
                // OriginalVersion and CurrentVersion child objects packed at the end.
                C1Packet.SPayload MajorVersionPayload = C1Packet.CreateStringPayload(_Kernel.MajorVersion);
                C1Packet.SPayload MinorVersionPayload = C1Packet.CreateStringPayload(_Kernel.MinorVersion);
                // Accumulates the lengths of array elements only. The string payloads and the five
                // single children (LocationID, SystemRoom, StackSettings and the two version
                // objects) appear as named terms in dataLength, so adding them here as well would
                // oversize the buffer and leave unwritten bytes at its end.
                uint dataSize = 0;

                // Each collection gets a parallel payload array of the same length, filled in
                // index order. The packing loop later writes the elements in that order. An empty
                // source array yields an empty payload array and adds nothing to dataSize.
                C1Packet.SPayload[] BeamFormingMicrophonesArray = new C1Packet.SPayload[_BeamFormingMicrophones.Length];
                for (int i=0; i<_BeamFormingMicrophones.Length; i++)
                {
                    // A false result from a child's GetPayloadData is raised as an exception,
                    // so any failing child aborts the whole packing.
                    if (!_BeamFormingMicrophones[i].GetPayloadData(out BeamFormingMicrophonesArray[i])) throw new InvalidOperationException();
                    // Worked example: two microphones whose payloads report PayloadLength 40 and
                    // 56 add 96 to dataSize. The packing loop later consumes the same 96 bytes as
                    // it advances xfer by each element's length.
                    dataSize += BeamFormingMicrophonesArray[i].Header.PayloadLength;
                }

                // The order of this collection pass does not affect the byte layout. Every payload
                // must still exist before dataLength is computed, because the buffer is allocated
                // only once.
                C1Packet.SPayload[] DevicesArray = new C1Packet.SPayload[_Devices.Length];
                for (int i = 0; i < _Devices.Length; i++)
                {
                    if (!_Devices[i].GetPayloadData(out DevicesArray[i])) throw new InvalidOperationException();
                    dataSize += DevicesArray[i].Header.PayloadLength;
                }

                // Single children are declared here and filled by their own GetPayloadData. Their
                // lengths go into dataLength as separate terms, not into dataSize.
                C1Packet.SPayload LocationIDPayload;
                if (!_LocationID.GetPayloadData(out LocationIDPayload)) throw new InvalidOperationException();

                // Physical rooms follow the same collect-and-sum pattern. In the packed layout
                // they sit between LocationID and SystemRoom.
                C1Packet.SPayload[] PhysicalRoomsArray = new C1Packet.SPayload[_PhysicalRooms.Length];
                for (int i = 0; i < _PhysicalRooms.Length; i++)
                {
                    if (!_PhysicalRooms[i].GetPayloadData(out PhysicalRoomsArray[i])) throw new InvalidOperationException();
                    dataSize += PhysicalRoomsArray[i].Header.PayloadLength;
                }

                // SystemRoom is a single child like LocationID, so it has no count slot. In the
                // packed layout it follows the physical rooms.
                C1Packet.SPayload SystemRoomPayload;
                if (!_SystemRoom.GetPayloadData(out SystemRoomPayload)) throw new InvalidOperationException();

                // Dante boxes are the fourth counted collection. Their count slot and elements
                // come right after SystemRoom in the buffer.
                C1Packet.SPayload[] DanteBoxesArray = new C1Packet.SPayload[_DanteBoxes.Length];
                for (int i = 0; i < _DanteBoxes.Length; i++)
                {
                    if (!_DanteBoxes[i].GetPayloadData(out DanteBoxesArray[i])) throw new InvalidOperationException();
                    dataSize += DanteBoxesArray[i].Header.PayloadLength;
                }

                // The local differs from the source field only by the leading underscore. The
                // field holds the source objects, and the local holds their payloads.
                C1Packet.SPayload[] ConnectorsInUseArray = new C1Packet.SPayload[_ConnectorsInUseArray.Length];
                for (int i = 0; i < _ConnectorsInUseArray.Length; i++)
                {
                    if (!_ConnectorsInUseArray[i].GetPayloadData(out ConnectorsInUseArray[i])) throw new InvalidOperationException();
                    dataSize += ConnectorsInUseArray[i].Header.PayloadLength;
                }

                // Device pool resources are collected here. Their element count in the layout is
                // written from the separate _DevicePoolResourcesCount field.
                C1Packet.SPayload[] DevicePoolResourcesArray = new C1Packet.SPayload[_DevicePoolResources.Length];
                for (int i = 0; i < _DevicePoolResources.Length; i++)
                {
                    if (!_DevicePoolResources[i].GetPayloadData(out DevicePoolResourcesArray[i])) throw new InvalidOperationException();
                    dataSize += DevicePoolResourcesArray[i].Header.PayloadLength;
                }

                // The underscore convention flips here: _AllocatedConnectorsArray is the local
                // payload array and _AllocatedConnectors is the source field. The same holds for
                // the PLink, GPIO pin and room channel arrays below.
                C1Packet.SPayload[] _AllocatedConnectorsArray = new C1Packet.SPayload[_AllocatedConnectors.Length];
                for (int i = 0; i < _AllocatedConnectors.Length; i++)
                {
                    if (!_AllocatedConnectors[i].GetPayloadData(out _AllocatedConnectorsArray[i])) throw new InvalidOperationException();
                    dataSize += _AllocatedConnectorsArray[i].Header.PayloadLength;
                }

                // PLink device allocations follow allocated connectors in both this pass and the
                // packed layout.
                C1Packet.SPayload[] _PLinkDeviceAllocationsArray = new C1Packet.SPayload[_PLinkDeviceAllocations.Length];
                for (int i = 0; i < _PLinkDeviceAllocations.Length; i++)
                {
                    if (!_PLinkDeviceAllocations[i].GetPayloadData(out _PLinkDeviceAllocationsArray[i])) throw new InvalidOperationException();
                    dataSize += _PLinkDeviceAllocationsArray[i].Header.PayloadLength;
                }

                // GPIO pins are collected with the same throw-on-false rule. A single failing pin
                // makes the whole method return false.
                C1Packet.SPayload[] _GPIOPinsArray = new C1Packet.SPayload[_GPIOPins.Length];
                for (int i = 0; i < _GPIOPins.Length; i++)
                {
                    if (!_GPIOPins[i].GetPayloadData(out _GPIOPinsArray[i])) throw new InvalidOperationException();
                    dataSize += _GPIOPinsArray[i].Header.PayloadLength;
                }

                // Kernel room channels are the tenth counted collection. After them the layout
                // places StackSettings before the remaining sixteen collections.
                C1Packet.SPayload[] _KernelRoomChannelsArray = new C1Packet.SPayload[_KernelRoomChannels.Length];
                for (int i = 0; i < _KernelRoomChannels.Length; i++)
                {
                    if (!_KernelRoomChannels[i].GetPayloadData(out _KernelRoomChannelsArray[i])) throw new InvalidOperationException();
                    dataSize += _KernelRoomChannelsArray[i].Header.PayloadLength;
                }

                // StackSettings is the third single child. It is written between the room channels
                // and the controller allocations.
                C1Packet.SPayload StackSettingsPayload;
                if (!_StackSettingsObj.GetPayloadData(out StackSettingsPayload)) throw new InvalidOperationException();

                // This and the following collections are the sixteen whose counts follow
                // StackSettings in dataLength. Each one is collected and summed exactly like the
                // first ten.
                C1Packet.SPayload[] ControllerAllocationObjPayloadArray = new C1Packet.SPayload[_ControllerAllocationObjArray.Length];
                for (int i = 0; i < _ControllerAllocationObjArray.Length; i++)
                {
                    if (!_ControllerAllocationObjArray[i].GetPayloadData(out ControllerAllocationObjPayloadArray[i])) throw new InvalidOperationException();
                    dataSize += ControllerAllocationObjPayloadArray[i].Header.PayloadLength;
                }

                // Device card pairs and dev cards are separate collections, each with its own
                // count slot and element run.
                C1Packet.SPayload[] DeviceCardPairPayloadArray = new C1Packet.SPayload[_DeviceCardPairArray.Length];
                for (int i = 0; i < _DeviceCardPairArray.Length; i++)
                {
                    if (!_DeviceCardPairArray[i].GetPayloadData(out DeviceCardPairPayloadArray[i])) throw new InvalidOperationException();
                    dataSize += DeviceCardPairPayloadArray[i].Header.PayloadLength;
                }

                C1Packet.SPayload[] DevCardPayloadArray = new C1Packet.SPayload[_DevCardArray.Length];
                for (int i = 0; i < _DevCardArray.Length; i++)
                {
                    if (!_DevCardArray[i].GetPayloadData(out DevCardPayloadArray[i])) throw new InvalidOperationException();
                    dataSize += DevCardPayloadArray[i].Header.PayloadLength;
                }

                // Timp device property objects add their element lengths to the same running
                // dataSize total as every other collection.
                C1Packet.SPayload[] TimpDevicePropsPayloadArray = new C1Packet.SPayload[_TimpDevicePropObjs.Length];
                for (int i = 0; i < _TimpDevicePropObjs.Length; i++)
                {
                    if (!_TimpDevicePropObjs[i].GetPayloadData(out TimpDevicePropsPayloadArray[i])) throw new InvalidOperationException();
                    dataSize += TimpDevicePropsPayloadArray[i].Header.PayloadLength;
                }

                // System pool resources are collected here. They are packed after the Timp device
                // properties and before the BeamForm2 device properties.
                C1Packet.SPayload[] SystemPoolResourcesPayloadArray = new C1Packet.SPayload[_SystemPoolResources.Length];
                for (int i = 0; i < _SystemPoolResources.Length; i++)
                {
                    if (!_SystemPoolResources[i].GetPayloadData(out SystemPoolResourcesPayloadArray[i])) throw new InvalidOperationException();
                    dataSize += SystemPoolResourcesPayloadArray[i].Header.PayloadLength;
                }

                C1Packet.SPayload[] BeamForm2DevicePropsPayloadArray = new C1Packet.SPayload[_BeamForm2DeviceProps.Length];
                for (int i = 0; i < _BeamForm2DeviceProps.Length; i++)
                {
                    if (!_BeamForm2DeviceProps[i].GetPayloadData(out BeamForm2DevicePropsPayloadArray[i])) throw new InvalidOperationException();
                    dataSize += BeamForm2DevicePropsPayloadArray[i].Header.PayloadLength;
                }

                // User-defined project properties and project notes are counted collections like
                // any device list. An empty list still costs one count slot.
                C1Packet.SPayload[] UserDefinedProjectPropertiesPayloadArray = new C1Packet.SPayload[_UserDefinedProjectProperties.Length];
                for (int i = 0; i < _UserDefinedProjectProperties.Length; i++)
                {
                    if (!_UserDefinedProjectProperties[i].GetPayloadData(out UserDefinedProjectPropertiesPayloadArray[i])) throw new InvalidOperationException();
                    dataSize += UserDefinedProjectPropertiesPayloadArray[i].Header.PayloadLength;
                }

                C1Packet.SPayload[] ProjectNotesPayloadArray = new C1Packet.SPayload[_ProjectNotes.Length];
                for (int i = 0; i < _ProjectNotes.Length; i++)
                {
                    if (!_ProjectNotes[i].GetPayloadData(out ProjectNotesPayloadArray[i])) throw new InvalidOperationException();
                    dataSize += ProjectNotesPayloadArray[i].Header.PayloadLength;
                }

                // Output reference custom trackers precede the Dialog20 device properties in both
                // passes.
                C1Packet.SPayload[] OutputRefCustomTrackersPayloadArray = new C1Packet.SPayload[_OutputRefCustomTrackers.Length];
                for (int i = 0; i < _OutputRefCustomTrackers.Length; i++)
                {
                    if (!_OutputRefCustomTrackers[i].GetPayloadData(out OutputRefCustomTrackersPayloadArray[i])) throw new InvalidOperationException();
                    dataSize += OutputRefCustomTrackersPayloadArray[i].Header.PayloadLength;
                }

                C1Packet.SPayload[] Dialog20DevicePropsPayloadArray = new C1Packet.SPayload[_Dialog20DevicePropsArray.Length];
                for (int i = 0; i < _Dialog20DevicePropsArray.Length; i++)
                {
                    if (!_Dialog20DevicePropsArray[i].GetPayloadData(out Dialog20DevicePropsPayloadArray[i])) throw new InvalidOperationException();
                    dataSize += Dialog20DevicePropsPayloadArray[i].Header.PayloadLength;
                }

                // The CP2 USB and GPIO expander property arrays are distinct collections, each
                // with its own count field and payload array.
                C1Packet.SPayload[] CP2USBExpanderDevicePropsPayloadArray = new C1Packet.SPayload[_CP2USBExpanderDevicePropsArray.Length];
                for (int i = 0; i < _CP2USBExpanderDevicePropsArray.Length; i++)
                {
                    if (!_CP2USBExpanderDevicePropsArray[i].GetPayloadData(out CP2USBExpanderDevicePropsPayloadArray[i])) throw new InvalidOperationException();
                    dataSize += CP2USBExpanderDevicePropsPayloadArray[i].Header.PayloadLength;
                }

                C1Packet.SPayload[] CP2GPIOExpanderDevicePropsPayloadArray = new C1Packet.SPayload[_CP2GPIOExpanderDevicePropsArray.Length];
                for (int i = 0; i < _CP2GPIOExpanderDevicePropsArray.Length; i++)
                {
                    if (!_CP2GPIOExpanderDevicePropsArray[i].GetPayloadData(out CP2GPIOExpanderDevicePropsPayloadArray[i])) throw new InvalidOperationException();
                    dataSize += CP2GPIOExpanderDevicePropsPayloadArray[i].Header.PayloadLength;
                }

                // Huddle device properties come before the two CT beamforming property
                // collections.
                C1Packet.SPayload[] HuddleDevicePropsPayloadArray = new C1Packet.SPayload[_HuddleDeviceProps.Length];
                for (int i = 0; i < _HuddleDeviceProps.Length; i++)
                {
                    if (!_HuddleDeviceProps[i].GetPayloadData(out HuddleDevicePropsPayloadArray[i])) throw new InvalidOperationException();
                    dataSize += HuddleDevicePropsPayloadArray[i].Header.PayloadLength;
                }

                C1Packet.SPayload[] CTBeamForm2DevicePropsPayloadArray = new C1Packet.SPayload[_CTBeamForm2DeviceProps.Length];
                for (int i = 0; i < _CTBeamForm2DeviceProps.Length; i++)
                {
                    if (!_CTBeamForm2DeviceProps[i].GetPayloadData(out CTBeamForm2DevicePropsPayloadArray[i])) throw new InvalidOperationException();
                    dataSize += CTBeamForm2DevicePropsPayloadArray[i].Header.PayloadLength;
                }

                // CT Dante beamforming properties are kept apart from the plain CT beamforming
                // properties. They have their own count slot and element run.
                C1Packet.SPayload[] CTDanteBeamForm2DevicePropsPayloadArray = new C1Packet.SPayload[_CTDanteBeamForm2DeviceProps.Length];
                for (int i = 0; i < _CTDanteBeamForm2DeviceProps.Length; i++)
                {
                    if (!_CTDanteBeamForm2DeviceProps[i].GetPayloadData(out CTDanteBeamForm2DevicePropsPayloadArray[i])) throw new InvalidOperationException();
                    dataSize += CTDanteBeamForm2DevicePropsPayloadArray[i].Header.PayloadLength;
                }

                // Bluetooth device properties are the last collection. After this only the two
                // version objects remain to be collected.
                C1Packet.SPayload[] BluetoothDevicePropsPayloadArray = new C1Packet.SPayload[_BluetoothDeviceProps.Length];
                for (int i = 0; i < _BluetoothDeviceProps.Length; i++)
                {
                    if (!_BluetoothDeviceProps[i].GetPayloadData(out BluetoothDevicePropsPayloadArray[i])) throw new InvalidOperationException();
                    dataSize += BluetoothDevicePropsPayloadArray[i].Header.PayloadLength;
                }

                // OriginalVersion and CurrentVersion are single children. They are packed last,
                // after every collection and just before AppendNewerPayload runs.
                C1Packet.SPayload OriginalVersionPayload;
                if (!_OriginalVersion.GetPayloadData(out OriginalVersionPayload)) throw new InvalidOperationException();

                C1Packet.SPayload CurrentVersionPayload;
                if (!_CurrentVersion.GetPayloadData(out CurrentVersionPayload)) throw new InvalidOperationException();

                // Every copy below writes at xfer and then advances it by the length counted for
                // that item in dataLength. After the last copy, xfer equals dataLength if every
                // piece matched its counted size.
                uint xfer = 0; //Data Index pointer
                // The size is the sum of seven string payload lengths, 42 SIZEOF_UINT32 slots,
                // five single child payload lengths and dataSize. The 42 slots are the kernel ID,
                // fifteen Next-ID and timeout values, and 26 collection counts. Example: if all 26
                // arrays are empty, dataSize is 0 and the buffer holds only those pieces. Unless
                // the build enables checked arithmetic, a total past uint.MaxValue wraps instead
                // of throwing.
                uint dataLength = KernelNamePayload.Header.PayloadLength
                                + C1Packet.SIZEOF_UINT32 //Kernel ID Length
                                + StackNamePayload.Header.PayloadLength
                                + SolutionNamePayload.Header.PayloadLength
                                + DescriptionPayload.Header.PayloadLength
                                + AuthorPayload.Header.PayloadLength
                                + MajorVersionPayload.Header.PayloadLength
                                + MinorVersionPayload.Header.PayloadLength
                                + C1Packet.SIZEOF_UINT32 //NextPhysRoomID Data length
                                + C1Packet.SIZEOF_UINT32 //NextNewDeviceID Data Length
                                + C1Packet.SIZEOF_UINT32 //NextKernelRoomChannelID Data Length
                                + C1Packet.SIZEOF_UINT32 //NextBeamForm2DevicePropsID Data Length
                                + C1Packet.SIZEOF_UINT32 //NextGPIOPinID Data Length
                                + C1Packet.SIZEOF_UINT32 //NextDevicePoolResourceID Data Length
                                + C1Packet.SIZEOF_UINT32 //NextSystemPoolResourceID Data Length
                                + C1Packet.SIZEOF_UINT32 //NextUserDefinedProjectPropID Data Length
                                + C1Packet.SIZEOF_UINT32 //NextProjectNoteID Data Length
                                + C1Packet.SIZEOF_UINT32 //NextCardID Data Length
                                + C1Packet.SIZEOF_UINT32 //NextOutputRefCustomTrackerID Data Length
                                + C1Packet.SIZEOF_UINT32 //LocateTimeout Data Length
                                + C1Packet.SIZEOF_UINT32 //NextCTBeamForm2DevicePropsID Data Length
                                + C1Packet.SIZEOF_UINT32 //NextCTDanteBeamForm2DevicePropsID Data Length
                                + C1Packet.SIZEOF_UINT32 //NextBluetoothDevicePropsID Data Length
                                + LocationIDPayload.Header.PayloadLength
                                + SystemRoomPayload.Header.PayloadLength
                                + C1Packet.SIZEOF_UINT32 //BeamFormingMicrophonesCount Data Length
                                + C1Packet.SIZEOF_UINT32 //DevicesCount Data Length
                                + C1Packet.SIZEOF_UINT32 //PhysicalRoomsCount Data Length
                                + C1Packet.SIZEOF_UINT32 //DanteBoxesCount Data Length
                                + C1Packet.SIZEOF_UINT32 //ConnectorsInUseArrayCount Data Length
                                + C1Packet.SIZEOF_UINT32 //DevicePoolResourcesCount Data Length
                                + C1Packet.SIZEOF_UINT32 //AllocatedConnectorsCount Data Length
                                + C1Packet.SIZEOF_UINT32 //PLinkDeviceAllocationsCount Data Length
                                + C1Packet.SIZEOF_UINT32 //GPIOPinsCount Data Length
                                + C1Packet.SIZEOF_UINT32 //KernelRoomChannelsCount Data Length
                                + StackSettingsPayload.Header.PayloadLength
                                + C1Packet.SIZEOF_UINT32 //ControllerAllocationObjArrayCount
                                + C1Packet.SIZEOF_UINT32 //DeviceCardPairArrayCount 
                               + C1Packet.SIZEOF_UINT32 //DevCardArrayCount
                               + C1Packet.SIZEOF_UINT32 //TimpDevicePropObjsCount
                               + C1Packet.SIZEOF_UINT32 //SystemPoolResourcesCount
                               + C1Packet.SIZEOF_UINT32 //BeamForm2DevicePropsCount
                               + C1Packet.SIZEOF_UINT32 //UserDefinedProjectPropertiesCount
                               + C1Packet.SIZEOF_UINT32 //ProjectNotesCount
                               + C1Packet.SIZEOF_UINT32 //OutputRefCustomTrackersCount
                               + C1Packet.SIZEOF_UINT32 //Dialog20DevicePropsArrayCount
                               + C1Packet.SIZEOF_UINT32 //CP2USBExpanderDevicePropsArrayCount
                               + C1Packet.SIZEOF_UINT32 //CP2GPIOExpanderDevicePropsArrayCount
                               + C1Packet.SIZEOF_UINT32 //HuddleDevicePropsCount
                               + C1Packet.SIZEOF_UINT32 //CTBeamForm2DevicePropsCount
                               + C1Packet.SIZEOF_UINT32 //CTDanteBeamForm2DevicePropsCount
                               + C1Packet.SIZEOF_UINT32 //BluetoothDevicePropsCount
                               + OriginalVersionPayload.Header.PayloadLength
                               + CurrentVersionPayload.Header.PayloadLength
                               + dataSize;

                // The buffer is allocated once at the computed size. If a later copy runs past its
                // end, Array.CopyTo throws ArgumentException, which the catch turns into false.
                payload.Payload = new byte[dataLength];

                //Kernel Name
                C1Packet.PayloadToByteArray(KernelNamePayload).CopyTo(payload.Payload, xfer);
                // Advancing by Header.PayloadLength rather than by the returned array's length
                // assumes PayloadToByteArray yields exactly that many bytes. The same value was
                // used in dataLength, which keeps the offsets and the buffer size consistent.
                xfer += KernelNamePayload.Header.PayloadLength;

                //Kernel ID
                BitConverter.GetBytes(_Kernel.ID).CopyTo(payload.Payload, xfer);
                // Only SIZEOF_UINT32 bytes are reserved for the ID. BitConverter writes in the
                // machine's byte order, with a width set by the declared type of _Kernel.ID, so
                // that type and the reserved slot must stay in step.
                xfer += C1Packet.SIZEOF_UINT32;

                //StackName
                C1Packet.PayloadToByteArray(StackNamePayload).CopyTo(payload.Payload, xfer);
                xfer += StackNamePayload.Header.PayloadLength;

                //SolutionName
                C1Packet.PayloadToByteArray(SolutionNamePayload).CopyTo(payload.Payload, xfer);
                xfer += SolutionNamePayload.Header.PayloadLength;

                //Description
                C1Packet.PayloadToByteArray(DescriptionPayload).CopyTo(payload.Payload, xfer);
                xfer += DescriptionPayload.Header.PayloadLength;

                //Author
                C1Packet.PayloadToByteArray(AuthorPayload).CopyTo(payload.Payload, xfer);
                xfer += AuthorPayload.Header.PayloadLength;

                //Major Version
                C1Packet.PayloadToByteArray(MajorVersionPayload).CopyTo(payload.Payload, xfer);
                xfer += MajorVersionPayload.Header.PayloadLength;

                //Minor Version
                C1Packet.PayloadToByteArray(MinorVersionPayload).CopyTo(payload.Payload, xfer);
                xfer += MinorVersionPayload.Header.PayloadLength;

                //NextPhysRoomID
                BitConverter.GetBytes(_Kernel.NextPhysRoomID).CopyTo(payload.Payload, xfer);
                // The Next-ID counters and LocateTimeout fill fifteen consecutive slots in fixed
                // order. Reordering these writes changes the layout without changing the total
                // size, so nothing in this method would detect it.
                xfer += C1Packet.SIZEOF_UINT32;

                //NextNewDeviceID
                BitConverter.GetBytes(_Kernel.NextNewDeviceID).CopyTo(payload.Payload, xfer);
                xfer += C1Packet.SIZEOF_UINT32;

                //NextKernelRoomChannelID
                BitConverter.GetBytes(_Kernel.NextKernelRoomChannelID).CopyTo(payload.Payload, xfer);
                xfer += C1Packet.SIZEOF_UINT32;

                //NextBeamForm2DevicePropsID
                BitConverter.GetBytes(_Kernel.NextBeamForm2DevicePropsID).CopyTo(payload.Payload, xfer);
                xfer += C1Packet.SIZEOF_UINT32;

                //NextGPIOPinID
                BitConverter.GetBytes(_Kernel.NextGPIOPinID).CopyTo(payload.Payload, xfer);
                xfer += C1Packet.SIZEOF_UINT32;

                //NextDevicePoolResourceID
                BitConverter.GetBytes(_Kernel.NextDevicePoolResourceID).CopyTo(payload.Payload, xfer);
                xfer += C1Packet.SIZEOF_UINT32;

                //NextSystemPoolResourceID
                BitConverter.GetBytes(_Kernel.NextSystemPoolResourceID).CopyTo(payload.Payload, xfer);
                xfer += C1Packet.SIZEOF_UINT32;

                //NextUserDefinedProjectPropID
                BitConverter.GetBytes(_Kernel.NextUserDefinedProjectPropID).CopyTo(payload.Payload, xfer);
                xfer += C1Packet.SIZEOF_UINT32;

                //NextProjectNoteID
                BitConverter.GetBytes(_Kernel.NextProjectNoteID).CopyTo(payload.Payload, xfer);
                xfer += C1Packet.SIZEOF_UINT32;

                //NextCardID
                BitConverter.GetBytes(_Kernel.NextCardID).CopyTo(payload.Payload, xfer);
                xfer += C1Packet.SIZEOF_UINT32;

                //NextOutputRefCustomTrackerID
                BitConverter.GetBytes(_Kernel.NextOutputRefCustomTrackerID).CopyTo(payload.Payload, xfer);
                xfer += C1Packet.SIZEOF_UINT32;

                //LocateTimeout
                BitConverter.GetBytes(_Kernel.LocateTimeout).CopyTo(payload.Payload, xfer);
                // LocateTimeout sits between NextOutputRefCustomTrackerID and
                // NextCTBeamForm2DevicePropsID, not at the end of the group. Its position is part
                // of the layout.
                xfer += C1Packet.SIZEOF_UINT32;

                //NextCTBeamForm2DevicePropsID
                BitConverter.GetBytes(_Kernel.NextCTBeamForm2DevicePropsID).CopyTo(payload.Payload, xfer);
                xfer += C1Packet.SIZEOF_UINT32;

                //NextCTDanteBeamForm2DevicePropsID
                BitConverter.GetBytes(_Kernel.NextCTDanteBeamForm2DevicePropsID).CopyTo(payload.Payload, xfer);
                xfer += C1Packet.SIZEOF_UINT32;

                //NextBluetoothDevicePropsID
                BitConverter.GetBytes(_Kernel.NextBluetoothDevicePropsID).CopyTo(payload.Payload, xfer);
                // This is the last scalar slot; the counted collections start immediately after
                // it.
                xfer += C1Packet.SIZEOF_UINT32;

                //BeamFormingMicrophonesCount
                BitConverter.GetBytes(_BeamFormingMicrophonesCount).CopyTo(payload.Payload, xfer);
                // Each collection is written as a count slot followed immediately by its element
                // payloads. The count comes from the _BeamFormingMicrophonesCount field, while the
                // number of elements written comes from the payload array's length, so in this
                // code the two values are taken independently.
                xfer += C1Packet.SIZEOF_UINT32;
                // Elements are copied in source-array order. With an empty array only the count
                // slot is written, and xfer moves by SIZEOF_UINT32 alone.
                for (int i=0; i<BeamFormingMicrophonesArray.Length; i++)
                {
                    C1Packet.PayloadToByteArray(BeamFormingMicrophonesArray[i]).CopyTo(payload.Payload, xfer);
                    xfer += BeamFormingMicrophonesArray[i].Header.PayloadLength;
                }

                //DevicesCount
                BitConverter.GetBytes(_DevicesCount).CopyTo(payload.Payload, xfer);
                // The device count is taken from _DevicesCount, while the loop writes
                // DevicesArray.Length elements.
                xfer += C1Packet.SIZEOF_UINT32;
                for (int i=0; i<DevicesArray.Length; i++)
                {
                    C1Packet.PayloadToByteArray(DevicesArray[i]).CopyTo(payload.Payload, xfer);
                    xfer += DevicesArray[i].Header.PayloadLength;
                }

                //LocationID
                C1Packet.PayloadToByteArray(LocationIDPayload).CopyTo(payload.Payload, xfer);
                // LocationID is written between the devices and the physical rooms. It is not
                // grouped with the other single children at the end.
                xfer += LocationIDPayload.Header.PayloadLength;

                //PhysicalRoomsCount
                BitConverter.GetBytes(_PhysicalRoomsCount).CopyTo(payload.Payload, xfer);
                xfer += C1Packet.SIZEOF_UINT32;
                for (int i = 0; i < PhysicalRoomsArray.Length; i++)
                {
                    C1Packet.PayloadToByteArray(PhysicalRoomsArray[i]).CopyTo(payload.Payload, xfer);
                    xfer += PhysicalRoomsArray[i].Header.PayloadLength;
                }

                //SystemRoom
                C1Packet.PayloadToByteArray(SystemRoomPayload).CopyTo(payload.Payload, xfer);
                // SystemRoom follows the physical rooms. Like LocationID it has no count slot,
                // since it is a single object.
                xfer += SystemRoomPayload.Header.PayloadLength;

                //DanteBoxesCount
                BitConverter.GetBytes(_DanteBoxesCount).CopyTo(payload.Payload, xfer);
                // The Dante box count and elements start immediately after SystemRoom's bytes.
                xfer += C1Packet.SIZEOF_UINT32;
                for (int i = 0; i < DanteBoxesArray.Length; i++)
                {
                    C1Packet.PayloadToByteArray(DanteBoxesArray[i]).CopyTo(payload.Payload, xfer);
                    xfer += DanteBoxesArray[i].Header.PayloadLength;
                }

                //ConnectorsInUseArrayCount
                BitConverter.GetBytes(_ConnectorsInUseArrayCount).CopyTo(payload.Payload, xfer);
                xfer += C1Packet.SIZEOF_UINT32;
                for (int i = 0; i < ConnectorsInUseArray.Length; i++)
                {
                    C1Packet.PayloadToByteArray(ConnectorsInUseArray[i]).CopyTo(payload.Payload, xfer);
                    xfer += ConnectorsInUseArray[i].Header.PayloadLength;
                }

                //DevicePoolResourcesCount
                BitConverter.GetBytes(_DevicePoolResourcesCount).CopyTo(payload.Payload, xfer);
                xfer += C1Packet.SIZEOF_UINT32;
                for (int i = 0; i < DevicePoolResourcesArray.Length; i++)
                {
                    C1Packet.PayloadToByteArray(DevicePoolResourcesArray[i]).CopyTo(payload.Payload, xfer);
                    xfer += DevicePoolResourcesArray[i].Header.PayloadLength;
                }

                //_AllocatedConnectorsCount
                BitConverter.GetBytes(_AllocatedConnectorsCount).CopyTo(payload.Payload, xfer);
                // The count comes from _AllocatedConnectorsCount, and the elements come from the
                // underscore-prefixed local payload array built in the collection pass.
                xfer += C1Packet.SIZEOF_UINT32;
                for (int i = 0; i < _AllocatedConnectorsArray.Length; i++)
                {
                    C1Packet.PayloadToByteArray(_AllocatedConnectorsArray[i]).CopyTo(payload.Payload, xfer);
                    xfer += _AllocatedConnectorsArray[i].Header.PayloadLength;
                }

                //_PLinkDeviceAllocationsCount
                BitConverter.GetBytes(_PLinkDeviceAllocationsCount).CopyTo(payload.Payload, xfer);
                xfer += C1Packet.SIZEOF_UINT32;
                for (int i = 0; i < _PLinkDeviceAllocationsArray.Length; i++)
                {
                    C1Packet.PayloadToByteArray(_PLinkDeviceAllocationsArray[i]).CopyTo(payload.Payload, xfer);
                    xfer += _PLinkDeviceAllocationsArray[i].Header.PayloadLength;
                }

                //GPIOPinsCount
                BitConverter.GetBytes(_GPIOPinsCount).CopyTo(payload.Payload, xfer);
                // GPIO pin elements are variable-length payloads, so their offsets are known only
                // by accumulating each one's PayloadLength into xfer.
                xfer += C1Packet.SIZEOF_UINT32;
                for (int i = 0; i < _GPIOPinsArray.Length; i++)
                {
                    C1Packet.PayloadToByteArray(_GPIOPinsArray[i]).CopyTo(payload.Payload, xfer);
                    xfer += _GPIOPinsArray[i].Header.PayloadLength;
                }

                //KernelRoomChannelsCount
                BitConverter.GetBytes(_KernelRoomChannelsCount).CopyTo(payload.Payload, xfer);
                xfer += C1Packet.SIZEOF_UINT32;
                for (int i = 0; i < _KernelRoomChannelsArray.Length; i++)
                {
                    C1Packet.PayloadToByteArray(_KernelRoomChannelsArray[i]).CopyTo(payload.Payload, xfer);
                    xfer += _KernelRoomChannelsArray[i].Header.PayloadLength;
                }

                //StackSettings
                C1Packet.PayloadToByteArray(StackSettingsPayload).CopyTo(payload.Payload, xfer);
                // StackSettings separates the first ten counted collections from the last sixteen
                // in the buffer.
                xfer += StackSettingsPayload.Header.PayloadLength;

                //ControllerAllocationObjArrayCount
                BitConverter.GetBytes(_ControllerAllocationObjArrayCount).CopyTo(payload.Payload, xfer);
                // The controller allocation block starts the second group of counted collections,
                // in the same order used for their count terms in dataLength.
                xfer += C1Packet.SIZEOF_UINT32;
                for (int i = 0; i < ControllerAllocationObjPayloadArray.Length; i++)
                {
                    C1Packet.PayloadToByteArray(ControllerAllocationObjPayloadArray[i]).CopyTo(payload.Payload, xfer);
                    xfer += ControllerAllocationObjPayloadArray[i].Header.PayloadLength;
                }

                //DeviceCardPairArrayCount
                BitConverter.GetBytes(_DeviceCardPairArrayCount).CopyTo(payload.Payload, xfer);
                xfer += C1Packet.SIZEOF_UINT32;
                for (int i = 0; i < DeviceCardPairPayloadArray.Length; i++)
                {
                    C1Packet.PayloadToByteArray(DeviceCardPairPayloadArray[i]).CopyTo(payload.Payload, xfer);
                    xfer += DeviceCardPairPayloadArray[i].Header.PayloadLength;
                }

                //DevCardArrayCount
                BitConverter.GetBytes(_DevCardArrayCount).CopyTo(payload.Payload, xfer);
                // Dev cards come after device card pairs. Swapping these two blocks would keep the
                // size but change which count precedes which elements.
                xfer += C1Packet.SIZEOF_UINT32;
                for (int i = 0; i < DevCardPayloadArray.Length; i++)
                {
                    C1Packet.PayloadToByteArray(DevCardPayloadArray[i]).CopyTo(payload.Payload, xfer);
                    xfer += DevCardPayloadArray[i].Header.PayloadLength;
                }

                //TimpDevicePropObjsCount
                BitConverter.GetBytes(_TimpDevicePropObjsCount).CopyTo(payload.Payload, xfer);
                xfer += C1Packet.SIZEOF_UINT32;
                for (int i = 0; i < TimpDevicePropsPayloadArray.Length; i++)
                {
                    C1Packet.PayloadToByteArray(TimpDevicePropsPayloadArray[i]).CopyTo(payload.Payload, xfer);
                    xfer += TimpDevicePropsPayloadArray[i].Header.PayloadLength;
                }

                //SystemPoolResourcesCount
                BitConverter.GetBytes(_SystemPoolResourcesCount).CopyTo(payload.Payload, xfer);
                // System pool resources follow the Timp device properties, with the count written
                // from _SystemPoolResourcesCount.
                xfer += C1Packet.SIZEOF_UINT32;
                for (int i = 0; i < SystemPoolResourcesPayloadArray.Length; i++)
                {
                    C1Packet.PayloadToByteArray(SystemPoolResourcesPayloadArray[i]).CopyTo(payload.Payload, xfer);
                    xfer += SystemPoolResourcesPayloadArray[i].Header.PayloadLength;
                }

                //BeamForm2DevicePropsCount
                BitConverter.GetBytes(_BeamForm2DevicePropsCount).CopyTo(payload.Payload, xfer);
                xfer += C1Packet.SIZEOF_UINT32;
                for (int i = 0; i < BeamForm2DevicePropsPayloadArray.Length; i++)
                {
                    C1Packet.PayloadToByteArray(BeamForm2DevicePropsPayloadArray[i]).CopyTo(payload.Payload, xfer);
                    xfer += BeamForm2DevicePropsPayloadArray[i].Header.PayloadLength;
                }

                //UserDefinedProjectPropertiesCount
                BitConverter.GetBytes(_UserDefinedProjectPropertiesCount).CopyTo(payload.Payload, xfer);
                // User-defined project properties use the same count-then-elements shape as the
                // device collections.
                xfer += C1Packet.SIZEOF_UINT32;
                for (int i = 0; i < UserDefinedProjectPropertiesPayloadArray.Length; i++)
                {
                    C1Packet.PayloadToByteArray(UserDefinedProjectPropertiesPayloadArray[i]).CopyTo(payload.Payload, xfer);
                    xfer += UserDefinedProjectPropertiesPayloadArray[i].Header.PayloadLength;
                }

                //ProjectNotesCount
                BitConverter.GetBytes(_ProjectNotesCount).CopyTo(payload.Payload, xfer);
                xfer += C1Packet.SIZEOF_UINT32;
                for (int i = 0; i < ProjectNotesPayloadArray.Length; i++)
                {
                    C1Packet.PayloadToByteArray(ProjectNotesPayloadArray[i]).CopyTo(payload.Payload, xfer);
                    xfer += ProjectNotesPayloadArray[i].Header.PayloadLength;
                }

                //OutputRefCustomTrackersCount
                BitConverter.GetBytes(_OutputRefCustomTrackersCount).CopyTo(payload.Payload, xfer);
                // The output reference custom tracker count and elements come right before the
                // Dialog20 block.
                xfer += C1Packet.SIZEOF_UINT32;
                for (int i = 0; i < OutputRefCustomTrackersPayloadArray.Length; i++)
                {
                    C1Packet.PayloadToByteArray(OutputRefCustomTrackersPayloadArray[i]).CopyTo(payload.Payload, xfer);
                    xfer += OutputRefCustomTrackersPayloadArray[i].Header.PayloadLength;
                }

                //Dialog20PropsArray
                BitConverter.GetBytes(_Dialog20DevicePropsArrayCount).CopyTo(payload.Payload, xfer);
                // The label above names the array, but this slot holds the
                // _Dialog20DevicePropsArrayCount value. The elements follow in the loop.
                xfer += C1Packet.SIZEOF_UINT32;
                for (int i = 0; i < Dialog20DevicePropsPayloadArray.Length; i++)
                {
                    C1Packet.PayloadToByteArray(Dialog20DevicePropsPayloadArray[i]).CopyTo(payload.Payload, xfer);
                    xfer += Dialog20DevicePropsPayloadArray[i].Header.PayloadLength;
                }

                //CP2USBExpanderDevicePropsArray
                BitConverter.GetBytes(_CP2USBExpanderDevicePropsArrayCount).CopyTo(payload.Payload, xfer);
                // The CP2 USB expander block precedes the CP2 GPIO expander block. Each has its
                // own count slot.
                xfer += C1Packet.SIZEOF_UINT32;
                for (int i = 0; i < CP2USBExpanderDevicePropsPayloadArray.Length; i++)
                {
                    C1Packet.PayloadToByteArray(CP2USBExpanderDevicePropsPayloadArray[i]).CopyTo(payload.Payload, xfer);
                    xfer += CP2USBExpanderDevicePropsPayloadArray[i].Header.PayloadLength;
                }

                //CP2GPIOExpanderDevicePropsArray
                BitConverter.GetBytes(_CP2GPIOExpanderDevicePropsArrayCount).CopyTo(payload.Payload, xfer);
                xfer += C1Packet.SIZEOF_UINT32;
                for (int i = 0; i < CP2GPIOExpanderDevicePropsPayloadArray.Length; i++)
                {
                    C1Packet.PayloadToByteArray(CP2GPIOExpanderDevicePropsPayloadArray[i]).CopyTo(payload.Payload, xfer);
                    xfer += CP2GPIOExpanderDevicePropsPayloadArray[i].Header.PayloadLength;
                }

                //HuddleDevicePropsArray
                BitConverter.GetBytes(_HuddleDevicePropsCount).CopyTo(payload.Payload, xfer);
                // The Huddle count comes from _HuddleDevicePropsCount, and its elements come from
                // HuddleDevicePropsPayloadArray.
                xfer += C1Packet.SIZEOF_UINT32;
                for (int i = 0; i < HuddleDevicePropsPayloadArray.Length; i++)
                {
                    C1Packet.PayloadToByteArray(HuddleDevicePropsPayloadArray[i]).CopyTo(payload.Payload, xfer);
                    xfer += HuddleDevicePropsPayloadArray[i].Header.PayloadLength;
                }

                //CTBeamForm2DevicePropsArray
                BitConverter.GetBytes(_CTBeamForm2DevicePropsCount).CopyTo(payload.Payload, xfer);
                xfer += C1Packet.SIZEOF_UINT32;
                for (int i = 0; i < CTBeamForm2DevicePropsPayloadArray.Length; i++)
                {
                    C1Packet.PayloadToByteArray(CTBeamForm2DevicePropsPayloadArray[i]).CopyTo(payload.Payload, xfer);
                    xfer += CTBeamForm2DevicePropsPayloadArray[i].Header.PayloadLength;
                }

                //CTDanteBeamForm2DevicePropsArray
                BitConverter.GetBytes(_CTDanteBeamForm2DevicePropsCount).CopyTo(payload.Payload, xfer);
                // The CT Dante beamforming block comes after the plain CT beamforming block,
                // matching their order in dataLength.
                xfer += C1Packet.SIZEOF_UINT32;
                for (int i = 0; i < CTDanteBeamForm2DevicePropsPayloadArray.Length; i++)
                {
                    C1Packet.PayloadToByteArray(CTDanteBeamForm2DevicePropsPayloadArray[i]).CopyTo(payload.Payload, xfer);
                    xfer += CTDanteBeamForm2DevicePropsPayloadArray[i].Header.PayloadLength;
                }

                //BluetoothDevicePropsArray
                BitConverter.GetBytes(_BluetoothDevicePropsCount).CopyTo(payload.Payload, xfer);
                xfer += C1Packet.SIZEOF_UINT32;
                // Bluetooth elements are the last variable-length run. After it only the two
                // version payloads remain.
                for (int i = 0; i < BluetoothDevicePropsPayloadArray.Length; i++)
                {
                    C1Packet.PayloadToByteArray(BluetoothDevicePropsPayloadArray[i]).CopyTo(payload.Payload, xfer);
                    xfer += BluetoothDevicePropsPayloadArray[i].Header.PayloadLength;
                }

                //OriginalVersion
                C1Packet.PayloadToByteArray(OriginalVersionPayload).CopyTo(payload.Payload, xfer);
                // OriginalVersion precedes CurrentVersion. Both lengths were counted as named
                // terms in dataLength.
                xfer += OriginalVersionPayload.Header.PayloadLength;

                //CurrentVersion
                C1Packet.PayloadToByteArray(CurrentVersionPayload).CopyTo(payload.Payload, xfer);
                // At this point the fixed-layout region is fully written, provided every piece
                // matched its counted length.
                xfer += CurrentVersionPayload.Header.PayloadLength;

                // The packed buffer is passed to AppendNewerPayload, and its return value replaces
                // payload.Payload. This has to come after all fixed-layout writes and before the
                // length calculation.
                payload.Payload = AppendNewerPayload(payload.Payload);
                // Called last and with payload by reference, so it sees the final buffer,
                // including anything AppendNewerPayload returned.
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                // The exception object is discarded. The caller's only signal is the false return,
                // so the cause of a failure cannot be recovered from here.
                bRet = false;
            }

            // Single exit point for both the success and the failure path.
            return bRet;
        }
    }
}
