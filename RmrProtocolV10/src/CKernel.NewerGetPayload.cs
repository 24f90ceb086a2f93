/*
 * Packs a CKernel into one C1Packet.SPayload by walking its state twice. The first pass turns
 * eight kernel strings, six single nested objects and every element of twenty-nine member arrays
 * into their own sub-payloads, and totals the array element lengths in tlen. The second pass
 * copies those sub-payloads, the scalar kernel fields and a uint count before each array into one
 * byte buffer. The two passes are linked only by the local sub-payload variables and tlen, so each
 * sub-payload is built once and copied unchanged. The write offset moves by exactly the width the
 * size sum reserved for each field, which keeps the final offset equal to the buffer length.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Text;

namespace RmrProtocol_V10
{
    public partial class CKernel : IRRoomRObj
    {
        /// <summary>
        /// Builds one flat payload for the whole kernel. It serializes every nested object first so
        /// that the exact total length is known, allocates the buffer once, then writes the fields
        /// in a fixed order. The reader must consume fields in this same order. Moving, inserting
        /// or removing any step changes the wire layout. Returns false if any step throws or any
        /// nested GetPayloadData returns false.
        /// </summary>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            // Starts true and is only lowered afterwards, by the &= steps below or by the catch,
            // so a single false from any nested GetPayloadData is enough to make the whole method
            // return false.
            bool retVal = true;
            // One index is shared by every loop in both passes. Each for statement resets it to 0,
            // so no loop depends on where the previous one stopped, and the variable holds no
            // meaning between loops.
            int loop = 0;
            // Called before the try so the out parameter is assigned on every path. When the body
            // throws, the caller still gets this initialized payload together with false, plus a
            // Payload buffer if the throw came after the allocation further down.
            C1Packet.InitPayload(out payload, 1074, 10);
            // Any exception in here is swallowed and turned into a false return. That includes a
            // null member array or object, a nested GetPayloadData that throws, or a buffer overrun
            // caused by a length mismatch. Callers get no further detail.
            try
            {
                // Serialize Payloads
                C1Packet.SPayload namePayload = C1Packet.CreateStringPayload(_Kernel.Name, 0);
                // Like namePayload just above, each string becomes its own sub-payload with its
                // own header. From here on only that header's PayloadLength is used, both to size
                // the buffer and to move the write offset, so the byte length of the text is never
                // worked out in this method. The second argument is 0 for all eight strings.
                C1Packet.SPayload datePayload = C1Packet.CreateStringPayload(_Kernel.Date, 0);
                C1Packet.SPayload payloadForStackName = C1Packet.CreateStringPayload(_Kernel.StackName, 0);
                C1Packet.SPayload payloadForSolutionName = C1Packet.CreateStringPayload(_Kernel.SolutionName, 0);
                C1Packet.SPayload payloadForDescription = C1Packet.CreateStringPayload(_Kernel.Description, 0);
                C1Packet.SPayload payloadForAuthor = C1Packet.CreateStringPayload(_Kernel.Author, 0);
                // MajorVersion and MinorVersion go through the same string helper as the text
                // fields, so their width on the wire comes from that helper's header and not from
                // a fixed type size like the scalar counters written later.
                C1Packet.SPayload payloadForMajorVersion = C1Packet.CreateStringPayload(_Kernel.MajorVersion, 0);
                C1Packet.SPayload payloadForMinorVersion = C1Packet.CreateStringPayload(_Kernel.MinorVersion, 0);

                #region _BeamFormingMicrophones Arrays and Counts

                // Sized to match the member array, so slot i always holds the output of element i.
                // An empty member array gives an empty sub-payload array, the loop body never
                // runs, and the section later shrinks to its four-byte count alone.
                C1Packet.SPayload[] pBeamFormingMicrophones = new C1Packet.SPayload[_BeamFormingMicrophones.Length];
                // Running total of the sub-payload lengths of every element of all twenty-nine
                // arrays. Strings and the six single nested objects are not added here; each has
                // its own term in the size sum. Example: two microphones of 40 and 24 bytes, then
                // three devices of 100 bytes each, leave tlen at 364 after the Devices loop.
                uint tlen = (uint)0;
                for (loop = 0; loop < _BeamFormingMicrophones.Length; ++loop)
                {
                    // The out argument writes straight into the array slot. Because &= on bool
                    // does not short-circuit, every element is still serialized after one returns
                    // false, so the buffer is built in full and only the return value reports the
                    // failure.
                    retVal &= _BeamFormingMicrophones[loop].GetPayloadData(out pBeamFormingMicrophones[loop]);
                    // The length is read from the header the nested call just filled in, and the
                    // write pass later advances by this same value, so each element's bytes take
                    // exactly the space counted here. A sub-payload whose call returned false is
                    // still counted and later copied.
                    tlen += pBeamFormingMicrophones[loop].Header.PayloadLength;
                }

                #endregion

                #region Devices

                // Devices come right after the microphone elements in the write order and add into
                // the same tlen, so the two arrays share one running total.
                C1Packet.SPayload[] payloadForDevices = new C1Packet.SPayload[_Devices.Length];
                for (loop = 0; loop < _Devices.Length; ++loop)
                {
                    retVal &= _Devices[loop].GetPayloadData(out payloadForDevices[loop]);
                    tlen += payloadForDevices[loop].Header.PayloadLength;
                }

                #endregion

                #region LocationID
                // Single nested objects get no count prefix and are not added to tlen. Their
                // length is named on its own in the size sum, and this block is written between
                // the last Devices element and the PhysicalRooms count.
                C1Packet.SPayload payloadForLocationID;
                // The variable is assigned only by this out call. If the call throws, control goes
                // to the catch before the variable is ever read, so no unassigned value reaches
                // the size sum.
                retVal &= _LocationID.GetPayloadData(out payloadForLocationID);
                #endregion

                #region PhysicalRooms

                // PhysicalRooms is the third count-prefixed section on the wire, placed between
                // the LocationID block and the SystemRoom block.
                C1Packet.SPayload[] payloadForPhysicalRooms = new C1Packet.SPayload[_PhysicalRooms.Length];
                for (loop = 0; loop < _PhysicalRooms.Length; ++loop)
                {
                    retVal &= _PhysicalRooms[loop].GetPayloadData(out payloadForPhysicalRooms[loop]);
                    tlen += payloadForPhysicalRooms[loop].Header.PayloadLength;
                }

                # endregion

                #region SystemRoom
                // SystemRoom is written right after the last PhysicalRooms element and before the
                // DanteBoxes count, again without a count of its own.
                C1Packet.SPayload payloadForSystemRoom;
                retVal &= _SystemRoom.GetPayloadData(out payloadForSystemRoom);
                #endregion

                #region DanteBoxes Array and Count
                // Elements come from _DanteBoxes, while the count written later comes from the
                // separate _DanteBoxesCount field and not from this array's Length.
                C1Packet.SPayload[] payloadForDanteBoxes = new C1Packet.SPayload[_DanteBoxes.Length];
                for (loop = 0; loop < _DanteBoxes.Length; ++loop)
                {
                    retVal &= _DanteBoxes[loop].GetPayloadData(out payloadForDanteBoxes[loop]);
                    tlen += payloadForDanteBoxes[loop].Header.PayloadLength;
                }
                #endregion

                #region ConnectorsInUse

                // The count for this section is _ConnectorsInUseArrayCount, which is separate from
                // _ConnectorsInUseArray.Length. The written count and the number of element blocks
                // come from different sources, so they must be equal for a reader that uses the
                // count to know how many blocks follow.
                C1Packet.SPayload[] payloadForConnectorsInUseArray = new C1Packet.SPayload[_ConnectorsInUseArray.Length];
                for (loop = 0; loop < _ConnectorsInUseArray.Length; ++loop)
                {
                    retVal &= _ConnectorsInUseArray[loop].GetPayloadData(out payloadForConnectorsInUseArray[loop]);
                    tlen += payloadForConnectorsInUseArray[loop].Header.PayloadLength;
                }
                #endregion

                #region DevicePoolResources

                // DevicePoolResources starts a run of five count-prefixed sections, through
                // KernelRoomChannels, that are written back to back with no single object between
                // them.
                C1Packet.SPayload[] payloadForDevicePoolResources = new C1Packet.SPayload[_DevicePoolResources.Length];
                for (loop = 0; loop < _DevicePoolResources.Length; ++loop)
                {
                    retVal &= _DevicePoolResources[loop].GetPayloadData(out payloadForDevicePoolResources[loop]);
                    tlen += payloadForDevicePoolResources[loop].Header.PayloadLength;
                }
                #endregion

                #region AllocatedConnectors Array and Counts
                // AllocatedConnectors follows DevicePoolResources on the wire; its count comes
                // from _AllocatedConnectorsCount.
                C1Packet.SPayload[] payloadForAllocatedConnectors = new C1Packet.SPayload[_AllocatedConnectors.Length];
                for (loop = 0; loop < _AllocatedConnectors.Length; ++loop)
                {
                    retVal &= _AllocatedConnectors[loop].GetPayloadData(out payloadForAllocatedConnectors[loop]);
                    tlen += payloadForAllocatedConnectors[loop].Header.PayloadLength;
                }
                #endregion

                #region PlinkDeviceAllocations Array and Counts

                // The local pLinkDeviceAllocations differs only in letter case from the field
                // _PLinkDeviceAllocations. The write loop further down iterates the local array.
                C1Packet.SPayload[] pLinkDeviceAllocations = new C1Packet.SPayload[_PLinkDeviceAllocations.Length];
                for (loop = 0; loop < _PLinkDeviceAllocations.Length; ++loop)
                {
                    retVal &= _PLinkDeviceAllocations[loop].GetPayloadData(out pLinkDeviceAllocations[loop]);
                    tlen += pLinkDeviceAllocations[loop].Header.PayloadLength;
                }

                #endregion

                #region GPIOPins

                // GPIOPins elements feed tlen here. On the wire this section sits between the
                // PLinkDeviceAllocations elements and the KernelRoomChannels count.
                C1Packet.SPayload[] payloadForGPIOPins = new C1Packet.SPayload[_GPIOPins.Length];
                for (loop = 0; loop < _GPIOPins.Length; ++loop)
                {
                    retVal &= _GPIOPins[loop].GetPayloadData(out payloadForGPIOPins[loop]);
                    tlen += payloadForGPIOPins[loop].Header.PayloadLength;
                }
                #endregion

                #region KernelRoomChannels

                // KernelRoomChannels is the last array written before the StackSettings block.
                C1Packet.SPayload[] payloadForKernelRoomChannels = new C1Packet.SPayload[_KernelRoomChannels.Length];
                for (loop = 0; loop < _KernelRoomChannels.Length; ++loop)
                {
                    retVal &= _KernelRoomChannels[loop].GetPayloadData(out payloadForKernelRoomChannels[loop]);
                    tlen += payloadForKernelRoomChannels[loop].Header.PayloadLength;
                }
                #endregion

                #region StackSettings
                // The single StackSettings object comes from the field _StackSettingsObj and is
                // written between the KernelRoomChannels elements and the
                // ControllerAllocationObjArray count.
                C1Packet.SPayload payloadForStackSettings;
                retVal &= _StackSettingsObj.GetPayloadData(out payloadForStackSettings);
                #endregion

                #region ControllerAllocationObjArray

                // The local pAllocatedControllerObjs holds the output of
                // _ControllerAllocationObjArray, so the two are paired by this loop and not by
                // name; the count written for it is _ControllerAllocationObjArrayCount.
                C1Packet.SPayload[] pAllocatedControllerObjs = new C1Packet.SPayload[_ControllerAllocationObjArray.Length];
                for (loop = 0; loop < _ControllerAllocationObjArray.Length; ++loop)
                {
                    retVal &= _ControllerAllocationObjArray[loop].GetPayloadData(out pAllocatedControllerObjs[loop]);
                    tlen += pAllocatedControllerObjs[loop].Header.PayloadLength;
                }

                #endregion

                #region DeviceCardPairArray

                // The elements of _DeviceCardPairArray go into pDeviceCardPair, and their section
                // follows the ControllerAllocationObjArray section on the wire.
                C1Packet.SPayload[] pDeviceCardPair = new C1Packet.SPayload[_DeviceCardPairArray.Length];
                for (loop = 0; loop < _DeviceCardPairArray.Length; ++loop)
                {
                    retVal &= _DeviceCardPairArray[loop].GetPayloadData(out pDeviceCardPair[loop]);
                    tlen += pDeviceCardPair[loop].Header.PayloadLength;
                }

                #endregion

                #region DevCardArray

                // _DevCardArray feeds pDevCardArray; its count field is _DevCardArrayCount.
                C1Packet.SPayload[] pDevCardArray = new C1Packet.SPayload[_DevCardArray.Length];
                for (loop = 0; loop < _DevCardArray.Length; ++loop)
                {
                    retVal &= _DevCardArray[loop].GetPayloadData(out pDevCardArray[loop]);
                    tlen += pDevCardArray[loop].Header.PayloadLength;
                }

                #endregion

                #region TimpDevicePropObjs Arrays and Counts

                // The field _TimpDevicePropObjs is paired with the local payloadForTimpDeviceProps
                // and with the count field _TimpDevicePropObjsCount.
                C1Packet.SPayload[] payloadForTimpDeviceProps = new C1Packet.SPayload[_TimpDevicePropObjs.Length];
                for (loop = 0; loop < _TimpDevicePropObjs.Length; ++loop)
                {
                    retVal &= _TimpDevicePropObjs[loop].GetPayloadData(out payloadForTimpDeviceProps[loop]);
                    tlen += payloadForTimpDeviceProps[loop].Header.PayloadLength;
                }

                #endregion

                #region SystemPoolResources

                // SystemPoolResources comes after the TimpDevicePropObjs section in both passes.
                C1Packet.SPayload[] payloadForSystemPoolResources = new C1Packet.SPayload[_SystemPoolResources.Length];
                for (loop = 0; loop < _SystemPoolResources.Length; ++loop)
                {
                    retVal &= _SystemPoolResources[loop].GetPayloadData(out payloadForSystemPoolResources[loop]);
                    tlen += payloadForSystemPoolResources[loop].Header.PayloadLength;
                }
                #endregion

                #region BeamForm2DeviceProps Array and Counts

                // BeamForm2DeviceProps is serialized here; its section follows SystemPoolResources
                // and comes before UserDefinedProjectProperties.
                C1Packet.SPayload[] pBeamForm2DeviceProps = new C1Packet.SPayload[_BeamForm2DeviceProps.Length];
                for (loop = 0; loop < _BeamForm2DeviceProps.Length; ++loop)
                {
                    retVal &= _BeamForm2DeviceProps[loop].GetPayloadData(out pBeamForm2DeviceProps[loop]);
                    tlen += pBeamForm2DeviceProps[loop].Header.PayloadLength;
                }

                #endregion

                #region UserDefinedProjectProperties Array and Counts

                // Each user-defined project property becomes one element block, and the blocks are
                // copied back to back after their count.
                C1Packet.SPayload[] pUserDefinedProjectProperties = new C1Packet.SPayload[_UserDefinedProjectProperties.Length];
                for (loop = 0; loop < _UserDefinedProjectProperties.Length; ++loop)
                {
                    retVal &= _UserDefinedProjectProperties[loop].GetPayloadData(out pUserDefinedProjectProperties[loop]);
                    tlen += pUserDefinedProjectProperties[loop].Header.PayloadLength;
                }

                #endregion

                #region ProjectNotes Array and Counts

                // ProjectNotes follows the same pattern, and its section sits just before
                // OutputRefCustomTrackers.
                C1Packet.SPayload[] pProjectNotes = new C1Packet.SPayload[_ProjectNotes.Length];
                for (loop = 0; loop < _ProjectNotes.Length; ++loop)
                {
                    retVal &= _ProjectNotes[loop].GetPayloadData(out pProjectNotes[loop]);
                    tlen += pProjectNotes[loop].Header.PayloadLength;
                }

                #endregion

                #region OutputRefCustomTrackers

                // OutputRefCustomTrackers is the last array before the run of device-property
                // arrays that starts with Dialog20DevicePropsArray.
                C1Packet.SPayload[] pOutputRefCustomTrackers = new C1Packet.SPayload[_OutputRefCustomTrackers.Length];
                for (loop = 0; loop < _OutputRefCustomTrackers.Length; ++loop)
                {
                    retVal &= _OutputRefCustomTrackers[loop].GetPayloadData(out pOutputRefCustomTrackers[loop]);
                    tlen += pOutputRefCustomTrackers[loop].Header.PayloadLength;
                }

                #endregion

                #region Dialog20DevicePropsArray

                // The field _Dialog20DevicePropsArray is paired with the local
                // pDialog20DeviceProps and with the count field _Dialog20DevicePropsArrayCount.
                C1Packet.SPayload[] pDialog20DeviceProps = new C1Packet.SPayload[_Dialog20DevicePropsArray.Length];
                for (loop = 0; loop < _Dialog20DevicePropsArray.Length; ++loop)
                {
                    retVal &= _Dialog20DevicePropsArray[loop].GetPayloadData(out pDialog20DeviceProps[loop]);
                    tlen += pDialog20DeviceProps[loop].Header.PayloadLength;
                }

                #endregion

                #region CP2USBExpanderDevicePropsArray

                // CP2USBExpanderDevicePropsArray and CP2GPIOExpanderDevicePropsArray are written
                // one after the other in this same order.
                C1Packet.SPayload[] pCP2USBExpanderDeviceProps = new C1Packet.SPayload[_CP2USBExpanderDevicePropsArray.Length];
                for (loop = 0; loop < _CP2USBExpanderDevicePropsArray.Length; ++loop)
                {
                    retVal &= _CP2USBExpanderDevicePropsArray[loop].GetPayloadData(out pCP2USBExpanderDeviceProps[loop]);
                    tlen += pCP2USBExpanderDeviceProps[loop].Header.PayloadLength;
                }

                #endregion

                #region CP2GPIOExpanderDevicePropsArray

                // The count for this section is _CP2GPIOExpanderDevicePropsArrayCount.
                C1Packet.SPayload[] pCP2GPIOExpanderDeviceProps = new C1Packet.SPayload[_CP2GPIOExpanderDevicePropsArray.Length];
                for (loop = 0; loop < _CP2GPIOExpanderDevicePropsArray.Length; ++loop)
                {
                    retVal &= _CP2GPIOExpanderDevicePropsArray[loop].GetPayloadData(out pCP2GPIOExpanderDeviceProps[loop]);
                    tlen += pCP2GPIOExpanderDeviceProps[loop].Header.PayloadLength;
                }

                #endregion

                #region HuddleDeviceProps

                // HuddleDeviceProps sits between the CP2GPIO expander section and the
                // CTBeamForm2DeviceProps section on the wire.
                C1Packet.SPayload[] pHuddleDeviceProps = new C1Packet.SPayload[_HuddleDeviceProps.Length];
                for (loop = 0; loop < _HuddleDeviceProps.Length; ++loop)
                {
                    retVal &= _HuddleDeviceProps[loop].GetPayloadData(out pHuddleDeviceProps[loop]);
                    tlen += pHuddleDeviceProps[loop].Header.PayloadLength;
                }

                #endregion

                #region CTBeamForm2DeviceProps

                // CTBeamForm2DeviceProps is a separate array from BeamForm2DeviceProps and from
                // CTHBeamForm2DeviceProps, and each has its own section and count.
                C1Packet.SPayload[] pCTBeamForm2DeviceProps = new C1Packet.SPayload[_CTBeamForm2DeviceProps.Length];
                for (loop = 0; loop < _CTBeamForm2DeviceProps.Length; ++loop)
                {
                    retVal &= _CTBeamForm2DeviceProps[loop].GetPayloadData(out pCTBeamForm2DeviceProps[loop]);
                    tlen += pCTBeamForm2DeviceProps[loop].Header.PayloadLength;
                }

                #endregion

                #region BluetoothDeviceProps

                // BluetoothDeviceProps is the last array written before the three single objects
                // _OriginalVersion, _CurrentVersion and _CheckList.
                C1Packet.SPayload[] pBluetoothDeviceProps = new C1Packet.SPayload[_BluetoothDeviceProps.Length];
                for (loop = 0; loop < _BluetoothDeviceProps.Length; ++loop)
                {
                    retVal &= _BluetoothDeviceProps[loop].GetPayloadData(out pBluetoothDeviceProps[loop]);
                    tlen += pBluetoothDeviceProps[loop].Header.PayloadLength;
                }

                #endregion

                #region Original Version
                // _OriginalVersion, _CurrentVersion and _CheckList are the last three single
                // objects. In the write pass they form one run after the Bluetooth elements and
                // before the CTHBeamForm2DeviceProps count.
                C1Packet.SPayload payloadForOriginalVersion;
                retVal &= _OriginalVersion.GetPayloadData(out payloadForOriginalVersion);
                #endregion

                #region Current Version
                C1Packet.SPayload payloadForCurrentVersion;
                // Same single-object pattern: the call assigns the out variable, and its header
                // length gets its own term in the size sum.
                retVal &= _CurrentVersion.GetPayloadData(out payloadForCurrentVersion);
                #endregion

                #region Check List
                C1Packet.SPayload payloadForCheckList;
                // CheckList is the last single object. Everything written after it belongs to
                // count-prefixed array sections.
                retVal &= _CheckList.GetPayloadData(out payloadForCheckList);
                #endregion

                #region CTH Beam Form 2 Device Props

                // The last four arrays, CTHBeamForm2DeviceProps, CT2DeviceProps,
                // Dialog360DeviceProps and Dialog360MicDeviceProps, are serialized after the three
                // single objects and written after them too, so together they form the tail of the
                // buffer.
                C1Packet.SPayload[] pCTHBeamForm2DeviceProps = new C1Packet.SPayload[_CTHBeamForm2DeviceProps.Length];
                for (loop = 0; loop < _CTHBeamForm2DeviceProps.Length; ++loop)
                {
                    retVal &= _CTHBeamForm2DeviceProps[loop].GetPayloadData(out pCTHBeamForm2DeviceProps[loop]);
                    tlen += pCTHBeamForm2DeviceProps[loop].Header.PayloadLength;
                }

                #endregion

                #region CT 2 Device Props

                // CT2DeviceProps follows CTHBeamForm2DeviceProps in both passes.
                C1Packet.SPayload[] pCT2DeviceProps = new C1Packet.SPayload[_CT2DeviceProps.Length];
                for (loop = 0; loop < _CT2DeviceProps.Length; ++loop)
                {
                    retVal &= _CT2DeviceProps[loop].GetPayloadData(out pCT2DeviceProps[loop]);
                    tlen += pCT2DeviceProps[loop].Header.PayloadLength;
                }

                #endregion

                #region Dialog360DeviceProps

                // Dialog360DeviceProps is the second-to-last section on the wire.
                C1Packet.SPayload[] pDialog360DeviceProps = new C1Packet.SPayload[_Dialog360DeviceProps.Length];
                for (loop = 0; loop < _Dialog360DeviceProps.Length; ++loop)
                {
                    retVal &= _Dialog360DeviceProps[loop].GetPayloadData(out pDialog360DeviceProps[loop]);
                    tlen += pDialog360DeviceProps[loop].Header.PayloadLength;
                }

                #endregion

                #region Dialog360MicDeviceProps

                // Dialog360MicDeviceProps is the last array serialized, so after this loop tlen
                // holds the element total for all twenty-nine arrays.
                C1Packet.SPayload[] pDialog360MicDeviceProps = new C1Packet.SPayload[_Dialog360MicDeviceProps.Length];
                for (loop = 0; loop < _Dialog360MicDeviceProps.Length; ++loop)
                {
                    retVal &= _Dialog360MicDeviceProps[loop].GetPayloadData(out pDialog360MicDeviceProps[loop]);
                    tlen += pDialog360MicDeviceProps[loop].Header.PayloadLength;
                }

                #endregion

                // Pack Payloads
                uint byteOffsetToSPayloadInByteArray = 0;

                #region Calculate Length

                // The sum must cover every byte the write pass produces: eight string lengths, the
                // SizeOf width of each scalar kernel field, six single-object lengths, one
                // sizeof(uint) per array count, and tlen. Addition ignores order, so these terms
                // need not follow the write order; LocateTimeout is listed beside LocationID here
                // but written among the Next*ID counters. Only the write pass fixes the layout.
                // With every array empty, tlen is 0 and the counts alone add 29 × 4 = 116 bytes.
                uint payloadlengthBytes = namePayload.Header.PayloadLength
                                        + _Kernel.ID.GetType().SizeOf()
                                        + _Kernel.OperationMode.GetType().SizeOf()
                                        + _Kernel.AuditRan.GetType().SizeOf()
                                        + datePayload.Header.PayloadLength
                                        + payloadForStackName.Header.PayloadLength
                                        + payloadForSolutionName.Header.PayloadLength
                                        + payloadForDescription.Header.PayloadLength
                                        + payloadForAuthor.Header.PayloadLength
                                        + payloadForMajorVersion.Header.PayloadLength
                                        + payloadForMinorVersion.Header.PayloadLength
                                        + _Kernel.NextPhysRoomID.GetType().SizeOf()
                                        + _Kernel.NextNewDeviceID.GetType().SizeOf()
                                        + _Kernel.NextKernelRoomChannelID.GetType().SizeOf()
                                        + _Kernel.NextBeamForm2DevicePropsID.GetType().SizeOf()
                                        + _Kernel.NextGPIOPinID.GetType().SizeOf()
                                        + _Kernel.NextDevicePoolResourceID.GetType().SizeOf()
                                        + _Kernel.NextSystemPoolResourceID.GetType().SizeOf()
                                        + _Kernel.NextUserDefinedProjectPropID.GetType().SizeOf()
                                        + _Kernel.NextProjectNoteID.GetType().SizeOf()
                                        + _Kernel.NextCardID.GetType().SizeOf()
                                        + _Kernel.NextOutputRefCustomTrackerID.GetType().SizeOf()
                                        + payloadForLocationID.Header.PayloadLength
                                        + _Kernel.LocateTimeout.GetType().SizeOf()
                                        + payloadForSystemRoom.Header.PayloadLength
                                        + _Kernel.NextCTBeamForm2DevicePropsID.GetType().SizeOf()
                                        + _Kernel.NextCTDanteBeamForm2DevicePropsID.GetType().SizeOf()
                                        + _Kernel.NextBluetoothDevicePropsID.GetType().SizeOf()
                                        + _Kernel.NextCameraID.GetType().SizeOf()
                                        + payloadForStackSettings.Header.PayloadLength
                                        + payloadForOriginalVersion.Header.PayloadLength
                                        + payloadForCurrentVersion.Header.PayloadLength
                                        + payloadForCheckList.Header.PayloadLength
                                        + byteOffsetToSPayloadInByteArray
                                        + sizeof(uint) // To hold _BeamFormingMicrophonesCount
                                        + sizeof(uint) // To hold the _DevicesCount
                                        + sizeof(uint) // To hold the _PhysicalRoomsCount
                                        + sizeof(uint) // To hold the _DanteBoxesCount
                                        + sizeof(uint) // To hold the _ConnectorsInUseArrayCount
                                        + sizeof(uint) // To hold the _DevicePoolResourcesCount
                                        + sizeof(uint) // To hold the _AllocatedConnectorsCount
                                        + sizeof(uint) // To hold the _PLinkDeviceAllocationsCount
                                        + sizeof(uint) // To hold the _GPIOPinsCount
                                        + sizeof(uint) // To hold the _KernelRoomChannelsCount
                                        + sizeof(uint) // To hold the _ControllerAllocationObjArrayCount
                                        + sizeof(uint) // To hold the _DeviceCardPairArrayCount
                                        + sizeof(uint) // To hold the _DevCardArrayCount
                                        + sizeof(uint) // To hold the TimpDevicePropObjsCount
                                        + sizeof(uint) // To hold the _SystemPoolResourcesCount
                                        + sizeof(uint) // To hold the _BeamForm2DevicePropsCount
                                        + sizeof(uint) // To hold the _UserDefinedProjectPropertiesCount
                                        + sizeof(uint) // To hold the _ProjectNotesCount
                                        + sizeof(uint) // To hold the _OutputRefCustomTrackersCount
                                        + sizeof(uint) // To hold the Dialog20DevicePropsArrayCount
                                        + sizeof(uint) // To hold the CP2USBExpanderDevicePropsArrayCount
                                        + sizeof(uint) // To hold the CP2GPIOExpanderDevicePropsArrayCount
                                        + sizeof(uint) // To hold the HuddleDevicePropsCount
                                        + sizeof(uint) // To hold the CTBeamForm2DevicePropsCount
                                        + sizeof(uint) // To hold the BluetoothDevicePropsCount
                                        + sizeof(uint) // To hold the CTHBeamForm2DevicePropsCount
                                        + sizeof(uint) // To hold the CT2DevicePropsCount
                                        + sizeof(uint) // To hold the Dialog360DevicePropsCount
                                        + sizeof(uint) // To hold the Dialog360MicDevicePropsCount
                                        + tlen;
                #endregion

                // The buffer is allocated once at the exact total. A new byte array starts zeroed,
                // so any byte the write pass does not touch stays 0. If a later step throws,
                // payload keeps this partly filled array while the method returns false.
                payload.Payload = new byte[payloadlengthBytes];
                
                // Each sub-payload is turned back into bytes and copied at the current offset, and
                // the offset then moves by the header's PayloadLength, not by the copied array's
                // length. The two must be equal: a longer array gets its tail overwritten by the
                // next field, and one that runs past the end makes CopyTo throw ArgumentException,
                // which the catch turns into false.
                C1Packet.PayloadToByteArray(namePayload).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += namePayload.Header.PayloadLength;

                // BitConverter.GetBytes produces the value in the machine's byte order (see
                // BitConverter.IsLittleEndian). The offset moves by SizeOf of the value's runtime
                // type, the same expression that sized this slot, so the layout holds only while
                // SizeOf matches the GetBytes width. Example: a 4-byte ID at offset 20 fills bytes
                // 20 to 23 and leaves the offset at 24.
                BitConverter.GetBytes(_Kernel.ID).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _Kernel.ID.GetType().SizeOf();

                // OperationMode goes straight after ID with no tag or separator, so its position
                // is known only from the width of Name's sub-payload plus the width of ID.
                BitConverter.GetBytes(_Kernel.OperationMode).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _Kernel.OperationMode.GetType().SizeOf();

                // AuditRan is stored as one byte through a cast, with no BitConverter call, while
                // the offset moves by SizeOf of its type. When that size is more than 1, the
                // slot's other bytes keep the zero from allocation.
                payload.Payload[byteOffsetToSPayloadInByteArray] = (byte)_Kernel.AuditRan;
                byteOffsetToSPayloadInByteArray += _Kernel.AuditRan.GetType().SizeOf();

                // Date is the second string and is separated from Name by the three scalar fields
                // above. The remaining six strings follow it contiguously.
                C1Packet.PayloadToByteArray(datePayload).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += datePayload.Header.PayloadLength;

                C1Packet.PayloadToByteArray(payloadForStackName).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += payloadForStackName.Header.PayloadLength;

                C1Packet.PayloadToByteArray(payloadForSolutionName).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += payloadForSolutionName.Header.PayloadLength;

                C1Packet.PayloadToByteArray(payloadForDescription).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += payloadForDescription.Header.PayloadLength;

                C1Packet.PayloadToByteArray(payloadForAuthor).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += payloadForAuthor.Header.PayloadLength;

                C1Packet.PayloadToByteArray(payloadForMajorVersion).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += payloadForMajorVersion.Header.PayloadLength;

                C1Packet.PayloadToByteArray(payloadForMinorVersion).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += payloadForMinorVersion.Header.PayloadLength;

                // This starts a run of sixteen fixed-width scalars written one after another with
                // BitConverter, from NextPhysRoomID through NextCameraID, with LocateTimeout in
                // the twelfth position.
                BitConverter.GetBytes(_Kernel.NextPhysRoomID).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _Kernel.NextPhysRoomID.GetType().SizeOf();

                BitConverter.GetBytes(_Kernel.NextNewDeviceID).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _Kernel.NextNewDeviceID.GetType().SizeOf();

                BitConverter.GetBytes(_Kernel.NextKernelRoomChannelID).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _Kernel.NextKernelRoomChannelID.GetType().SizeOf();
               
                // Each counter in this run keeps its place only through the order of these
                // statement pairs; no field name or tag goes onto the wire.
                BitConverter.GetBytes(_Kernel.NextBeamForm2DevicePropsID).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _Kernel.NextBeamForm2DevicePropsID.GetType().SizeOf();

                BitConverter.GetBytes(_Kernel.NextGPIOPinID).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _Kernel.NextGPIOPinID.GetType().SizeOf();

                BitConverter.GetBytes(_Kernel.NextDevicePoolResourceID).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _Kernel.NextDevicePoolResourceID.GetType().SizeOf();

                BitConverter.GetBytes(_Kernel.NextSystemPoolResourceID).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _Kernel.NextSystemPoolResourceID.GetType().SizeOf();

                BitConverter.GetBytes(_Kernel.NextUserDefinedProjectPropID).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _Kernel.NextUserDefinedProjectPropID.GetType().SizeOf();

                BitConverter.GetBytes(_Kernel.NextProjectNoteID).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _Kernel.NextProjectNoteID.GetType().SizeOf();

                // NextCardID is the tenth scalar of the run.
                BitConverter.GetBytes(_Kernel.NextCardID).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _Kernel.NextCardID.GetType().SizeOf();

                BitConverter.GetBytes(_Kernel.NextOutputRefCustomTrackerID).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _Kernel.NextOutputRefCustomTrackerID.GetType().SizeOf();

                // On the wire, LocateTimeout sits among the ID counters even though the size sum
                // lists it next to the LocationID term. Moving this pair would change the layout
                // while the total stayed the same.
                BitConverter.GetBytes(_Kernel.LocateTimeout).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _Kernel.LocateTimeout.GetType().SizeOf();

                // NextCTBeamForm2DevicePropsID and the two counters after it come after
                // LocateTimeout, not together with the earlier Next*ID counters.
                BitConverter.GetBytes(_Kernel.NextCTBeamForm2DevicePropsID).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _Kernel.NextCTBeamForm2DevicePropsID.GetType().SizeOf();

                BitConverter.GetBytes(_Kernel.NextCTDanteBeamForm2DevicePropsID).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _Kernel.NextCTDanteBeamForm2DevicePropsID.GetType().SizeOf();

                BitConverter.GetBytes(_Kernel.NextBluetoothDevicePropsID).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _Kernel.NextBluetoothDevicePropsID.GetType().SizeOf();

                // NextCameraID closes the scalar run. Everything after it is either a
                // count-prefixed array section or a single nested object's payload.
                BitConverter.GetBytes(_Kernel.NextCameraID).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _Kernel.NextCameraID.GetType().SizeOf();

                // Each array section starts with its count, written with BitConverter from the
                // _...Count field, followed by the element blocks back to back. Example: two
                // microphones of 40 and 24 bytes make this section 4 + 40 + 24 = 68 bytes. The
                // size sum reserved sizeof(uint), so each count field must be 4 bytes wide both in
                // SizeOf and in GetBytes.
                BitConverter.GetBytes(_BeamFormingMicrophonesCount).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _BeamFormingMicrophonesCount.GetType().SizeOf();

                // The loop walks the sub-payload array from the first pass in index order, so
                // elements appear on the wire in the same order as the member array.
                for (loop = 0; loop < pBeamFormingMicrophones.Length; ++loop)
                {
                    C1Packet.PayloadToByteArray(pBeamFormingMicrophones[loop]).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                    byteOffsetToSPayloadInByteArray += pBeamFormingMicrophones[loop].Header.PayloadLength;
                }

                // The Devices count comes right after the last microphone block.
                BitConverter.GetBytes(_DevicesCount).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _DevicesCount.GetType().SizeOf();

                for (loop = 0; loop < payloadForDevices.Length; ++loop)
                {
                    C1Packet.PayloadToByteArray(payloadForDevices[loop]).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                    byteOffsetToSPayloadInByteArray += payloadForDevices[loop].Header.PayloadLength;
                }

                // LocationID's block goes directly after the last device block, with no count
                // before it.
                C1Packet.PayloadToByteArray(payloadForLocationID).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += payloadForLocationID.Header.PayloadLength;

                // The PhysicalRooms count follows the LocationID block.
                BitConverter.GetBytes(_PhysicalRoomsCount).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _PhysicalRoomsCount.GetType().SizeOf();

                for (loop = 0; loop < payloadForPhysicalRooms.Length; ++loop)
                {
                    C1Packet.PayloadToByteArray(payloadForPhysicalRooms[loop]).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                    byteOffsetToSPayloadInByteArray += payloadForPhysicalRooms[loop].Header.PayloadLength;
                }

                // SystemRoom's block sits between the last physical room and the DanteBoxes count.
                C1Packet.PayloadToByteArray(payloadForSystemRoom).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += payloadForSystemRoom.Header.PayloadLength;

                // From here through KernelRoomChannels, five count-plus-elements sections follow
                // one another with no single object between them.
                BitConverter.GetBytes(_DanteBoxesCount).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _DanteBoxesCount.GetType().SizeOf();

                for (loop = 0; loop < payloadForDanteBoxes.Length; ++loop)
                {
                    C1Packet.PayloadToByteArray(payloadForDanteBoxes[loop]).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                    byteOffsetToSPayloadInByteArray += payloadForDanteBoxes[loop].Header.PayloadLength;
                }

                // The count is written from _ConnectorsInUseArrayCount, while the loop below runs
                // over payloadForConnectorsInUseArray.Length.
                BitConverter.GetBytes(_ConnectorsInUseArrayCount).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _ConnectorsInUseArrayCount.GetType().SizeOf();
                for (loop = 0; loop < payloadForConnectorsInUseArray.Length; ++loop)
                {
                    C1Packet.PayloadToByteArray(payloadForConnectorsInUseArray[loop]).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                    byteOffsetToSPayloadInByteArray += payloadForConnectorsInUseArray[loop].Header.PayloadLength;
                }

                // DevicePoolResources: a count and then its element blocks, the same as the
                // sections before it.
                BitConverter.GetBytes(_DevicePoolResourcesCount).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _DevicePoolResourcesCount.GetType().SizeOf();
                for (loop = 0; loop < payloadForDevicePoolResources.Length; ++loop)
                {
                    C1Packet.PayloadToByteArray(payloadForDevicePoolResources[loop]).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                    byteOffsetToSPayloadInByteArray += payloadForDevicePoolResources[loop].Header.PayloadLength;
                }

                // AllocatedConnectors section.
                BitConverter.GetBytes(_AllocatedConnectorsCount).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _AllocatedConnectorsCount.GetType().SizeOf();
                for (loop = 0; loop < payloadForAllocatedConnectors.Length; ++loop)
                {
                    C1Packet.PayloadToByteArray(payloadForAllocatedConnectors[loop]).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                    byteOffsetToSPayloadInByteArray += payloadForAllocatedConnectors[loop].Header.PayloadLength;
                }

                // PLinkDeviceAllocations count, followed by the blocks held in the local
                // pLinkDeviceAllocations.
                BitConverter.GetBytes(_PLinkDeviceAllocationsCount).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _PLinkDeviceAllocationsCount.GetType().SizeOf();

                for (loop = 0; loop < pLinkDeviceAllocations.Length; ++loop)
                {
                    C1Packet.PayloadToByteArray(pLinkDeviceAllocations[loop]).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                    byteOffsetToSPayloadInByteArray += pLinkDeviceAllocations[loop].Header.PayloadLength;
                }

                // GPIOPins section.
                BitConverter.GetBytes(_GPIOPinsCount).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _GPIOPinsCount.GetType().SizeOf();
                for (loop = 0; loop < payloadForGPIOPins.Length; ++loop)
                {
                    C1Packet.PayloadToByteArray(payloadForGPIOPins[loop]).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                    byteOffsetToSPayloadInByteArray += payloadForGPIOPins[loop].Header.PayloadLength;
                }

                // KernelRoomChannels is the last section before the StackSettings block.
                BitConverter.GetBytes(_KernelRoomChannelsCount).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _KernelRoomChannelsCount.GetType().SizeOf();
                for (loop = 0; loop < payloadForKernelRoomChannels.Length; ++loop)
                {
                    C1Packet.PayloadToByteArray(payloadForKernelRoomChannels[loop]).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                    byteOffsetToSPayloadInByteArray += payloadForKernelRoomChannels[loop].Header.PayloadLength;
                }

                // StackSettings has no count and sits between two array sections.
                C1Packet.PayloadToByteArray(payloadForStackSettings).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += payloadForStackSettings.Header.PayloadLength;

                // The ControllerAllocationObjArray count precedes the blocks held in
                // pAllocatedControllerObjs.
                BitConverter.GetBytes(_ControllerAllocationObjArrayCount).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _ControllerAllocationObjArrayCount.GetType().SizeOf();

                for (loop = 0; loop < pAllocatedControllerObjs.Length; ++loop)
                {
                    C1Packet.PayloadToByteArray(pAllocatedControllerObjs[loop]).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                    byteOffsetToSPayloadInByteArray += pAllocatedControllerObjs[loop].Header.PayloadLength;
                }

                // The DeviceCardPairArray section is written here.
                BitConverter.GetBytes(_DeviceCardPairArrayCount).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _DeviceCardPairArrayCount.GetType().SizeOf();

                for (loop = 0; loop < pDeviceCardPair.Length; ++loop)
                {
                    C1Packet.PayloadToByteArray(pDeviceCardPair[loop]).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                    byteOffsetToSPayloadInByteArray += pDeviceCardPair[loop].Header.PayloadLength;
                }

                // The DevCardArray section is written here.
                BitConverter.GetBytes(_DevCardArrayCount).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _DevCardArrayCount.GetType().SizeOf();

                for (loop = 0; loop < pDevCardArray.Length; ++loop)
                {
                    C1Packet.PayloadToByteArray(pDevCardArray[loop]).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                    byteOffsetToSPayloadInByteArray += pDevCardArray[loop].Header.PayloadLength;
                }

                // The TimpDevicePropObjs count precedes the blocks held in
                // payloadForTimpDeviceProps.
                BitConverter.GetBytes(_TimpDevicePropObjsCount).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _TimpDevicePropObjsCount.GetType().SizeOf();

                for (loop = 0; loop < payloadForTimpDeviceProps.Length; ++loop)
                {
                    C1Packet.PayloadToByteArray(payloadForTimpDeviceProps[loop]).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                    byteOffsetToSPayloadInByteArray += payloadForTimpDeviceProps[loop].Header.PayloadLength;
                }

                // The SystemPoolResources section is written here.
                BitConverter.GetBytes(_SystemPoolResourcesCount).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _SystemPoolResourcesCount.GetType().SizeOf();

                for (loop = 0; loop < payloadForSystemPoolResources.Length; ++loop)
                {
                    C1Packet.PayloadToByteArray(payloadForSystemPoolResources[loop]).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                    byteOffsetToSPayloadInByteArray += payloadForSystemPoolResources[loop].Header.PayloadLength;
                }

                // The BeamForm2DeviceProps section is written here.
                BitConverter.GetBytes(_BeamForm2DevicePropsCount).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _BeamForm2DevicePropsCount.GetType().SizeOf();

                for (loop = 0; loop < pBeamForm2DeviceProps.Length; ++loop)
                {
                    C1Packet.PayloadToByteArray(pBeamForm2DeviceProps[loop]).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                    byteOffsetToSPayloadInByteArray += pBeamForm2DeviceProps[loop].Header.PayloadLength;
                }

                // The UserDefinedProjectProperties section is written here.
                BitConverter.GetBytes(_UserDefinedProjectPropertiesCount).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _UserDefinedProjectPropertiesCount.GetType().SizeOf();

                for (loop = 0; loop < pUserDefinedProjectProperties.Length; ++loop)
                {
                    C1Packet.PayloadToByteArray(pUserDefinedProjectProperties[loop]).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                    byteOffsetToSPayloadInByteArray += pUserDefinedProjectProperties[loop].Header.PayloadLength;
                }

                // The ProjectNotes section is written here.
                BitConverter.GetBytes(_ProjectNotesCount).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _ProjectNotesCount.GetType().SizeOf();

                for (loop = 0; loop < pProjectNotes.Length; ++loop)
                {
                    C1Packet.PayloadToByteArray(pProjectNotes[loop]).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                    byteOffsetToSPayloadInByteArray += pProjectNotes[loop].Header.PayloadLength;
                }

                // The OutputRefCustomTrackers section is written here.
                BitConverter.GetBytes(_OutputRefCustomTrackersCount).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _OutputRefCustomTrackersCount.GetType().SizeOf();
                
                for (loop = 0; loop < pOutputRefCustomTrackers.Length; ++loop)
                {
                    C1Packet.PayloadToByteArray(pOutputRefCustomTrackers[loop]).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                    byteOffsetToSPayloadInByteArray += pOutputRefCustomTrackers[loop].Header.PayloadLength;
                }

                // Dialog20DevicePropsArray starts the run of device-property sections that ends
                // with BluetoothDeviceProps.
                BitConverter.GetBytes(_Dialog20DevicePropsArrayCount).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _Dialog20DevicePropsArrayCount.GetType().SizeOf();

                for (loop = 0; loop < pDialog20DeviceProps.Length; ++loop)
                {
                    C1Packet.PayloadToByteArray(pDialog20DeviceProps[loop]).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                    byteOffsetToSPayloadInByteArray += pDialog20DeviceProps[loop].Header.PayloadLength;
                }


                // CP2USBExpanderDevicePropsArray section.
                BitConverter.GetBytes(_CP2USBExpanderDevicePropsArrayCount).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _CP2USBExpanderDevicePropsArrayCount.GetType().SizeOf();

                for (loop = 0; loop < pCP2USBExpanderDeviceProps.Length; ++loop)
                {
                    C1Packet.PayloadToByteArray(pCP2USBExpanderDeviceProps[loop]).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                    byteOffsetToSPayloadInByteArray += pCP2USBExpanderDeviceProps[loop].Header.PayloadLength;
                }

                // CP2GPIOExpanderDevicePropsArray section.
                BitConverter.GetBytes(_CP2GPIOExpanderDevicePropsArrayCount).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _CP2GPIOExpanderDevicePropsArrayCount.GetType().SizeOf();

                for (loop = 0; loop < pCP2GPIOExpanderDeviceProps.Length; ++loop)
                {
                    C1Packet.PayloadToByteArray(pCP2GPIOExpanderDeviceProps[loop]).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                    byteOffsetToSPayloadInByteArray += pCP2GPIOExpanderDeviceProps[loop].Header.PayloadLength;
                }

                // HuddleDeviceProps section.
                BitConverter.GetBytes(_HuddleDevicePropsCount).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _HuddleDevicePropsCount.GetType().SizeOf();

                for (loop = 0; loop < pHuddleDeviceProps.Length; ++loop)
                {
                    C1Packet.PayloadToByteArray(pHuddleDeviceProps[loop]).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                    byteOffsetToSPayloadInByteArray += pHuddleDeviceProps[loop].Header.PayloadLength;
                }

                // CTBeamForm2DeviceProps section.
                BitConverter.GetBytes(_CTBeamForm2DevicePropsCount).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _CTBeamForm2DevicePropsCount.GetType().SizeOf();

                for (loop = 0; loop < pCTBeamForm2DeviceProps.Length; ++loop)
                {
                    C1Packet.PayloadToByteArray(pCTBeamForm2DeviceProps[loop]).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                    byteOffsetToSPayloadInByteArray += pCTBeamForm2DeviceProps[loop].Header.PayloadLength;
                }

                // BluetoothDeviceProps is the last section before the three single-object blocks.
                BitConverter.GetBytes(_BluetoothDevicePropsCount).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _BluetoothDevicePropsCount.GetType().SizeOf();

                for (loop = 0; loop < pBluetoothDeviceProps.Length; ++loop)
                {
                    C1Packet.PayloadToByteArray(pBluetoothDeviceProps[loop]).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                    byteOffsetToSPayloadInByteArray += pBluetoothDeviceProps[loop].Header.PayloadLength;
                }

                // _OriginalVersion, _CurrentVersion and _CheckList are written as one uncounted
                // run, in that order.
                C1Packet.PayloadToByteArray(payloadForOriginalVersion).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += payloadForOriginalVersion.Header.PayloadLength;

                // The CurrentVersion block is written straight after the OriginalVersion block.
                C1Packet.PayloadToByteArray(payloadForCurrentVersion).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += payloadForCurrentVersion.Header.PayloadLength;

                // The CheckList block ends the run of single objects.
                C1Packet.PayloadToByteArray(payloadForCheckList).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += payloadForCheckList.Header.PayloadLength;

                #region CTH Beam Form 2 Device Props

                // CTHBeamForm2DeviceProps starts the four-section tail of the buffer.
                BitConverter.GetBytes(_CTHBeamForm2DevicePropsCount).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _CTHBeamForm2DevicePropsCount.GetType().SizeOf();

                for (loop = 0; loop < pCTHBeamForm2DeviceProps.Length; ++loop)
                {
                    C1Packet.PayloadToByteArray(pCTHBeamForm2DeviceProps[loop]).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                    byteOffsetToSPayloadInByteArray += pCTHBeamForm2DeviceProps[loop].Header.PayloadLength;
                }

                #endregion

                #region CT 2 Device Props

                // CT2DeviceProps section.
                BitConverter.GetBytes(_CT2DevicePropsCount).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _CT2DevicePropsCount.GetType().SizeOf();

                for (loop = 0; loop < pCT2DeviceProps.Length; ++loop)
                {
                    C1Packet.PayloadToByteArray(pCT2DeviceProps[loop]).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                    byteOffsetToSPayloadInByteArray += pCT2DeviceProps[loop].Header.PayloadLength;
                }

                #endregion

                #region Dialog360DeviceProps

                // Dialog360DeviceProps section.
                BitConverter.GetBytes(_Dialog360DevicePropsCount).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _Dialog360DevicePropsCount.GetType().SizeOf();

                for (loop = 0; loop < pDialog360DeviceProps.Length; ++loop)
                {
                    C1Packet.PayloadToByteArray(pDialog360DeviceProps[loop]).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                    byteOffsetToSPayloadInByteArray += pDialog360DeviceProps[loop].Header.PayloadLength;
                }

                #endregion

                #region Dialog360MicDeviceProps

                // Dialog360MicDeviceProps is the final section. Once its elements are copied, the
                // offset equals payloadlengthBytes as long as every width matched the size sum.
                BitConverter.GetBytes(_Dialog360MicDevicePropsCount).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                byteOffsetToSPayloadInByteArray += _Dialog360MicDevicePropsCount.GetType().SizeOf();

                for (loop = 0; loop < pDialog360MicDeviceProps.Length; ++loop)
                {
                    C1Packet.PayloadToByteArray(pDialog360MicDeviceProps[loop]).CopyTo(payload.Payload, (int)byteOffsetToSPayloadInByteArray);
                    byteOffsetToSPayloadInByteArray += pDialog360MicDeviceProps[loop].Header.PayloadLength;
                }

                #endregion

                // This runs after every byte is in place, and payload is passed by ref, so the
                // call can change the caller's payload. Moving it before the copies above would
                // hand it a buffer that is not yet filled.
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                // This overrides retVal even if every nested call before the throw returned true.
                // payload keeps whatever InitPayload and the completed steps left in it.
                retVal = false;
            }

            // True only when every serialize and pack step finished without throwing and every
            // nested GetPayloadData returned true.
            return retVal;
        }
    }
}
