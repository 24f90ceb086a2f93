/*
 * Decodes one binary payload of a single accepted type into this object: a few scalar settings
 * first, then a fixed sequence of counted lists whose elements are nested payloads handed to each
 * element type's own SetPayloadData. A single uint cursor, pos, is shared by every read and only
 * ever moves forward, so the order of the reads below is the wire layout and must not change.
 * ReadElementCount reads each list length and checks it against the bytes left before any array is
 * allocated. Change notices can be held back for the whole decode and then replaced by one
 * "FVData" notice at the end.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using RmrProtocol_V10;

namespace RmrProtocol_V10
{
    public partial class CFVData : IRRoomRObj, INotifyPropertyChanged
    {
        /// <summary>
        /// Returns true only when the payload type matches and every nested element decodes. With
        /// isCopy and sendNotifications passed down to every child, a caller that suppresses
        /// notices here suppresses them for the whole tree. Returns false on a wrong type, on any
        /// child returning false, or on any exception while reading; in that last case the values
        /// assigned before the failure keep their new contents.
        /// </summary>
        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            // Starts as true and is only ever cleared, so any single failed child decides the
            // overall result even though decoding goes on afterwards.
            bool ret = true;
            // Any other payload type is rejected without touching this object's state, which leads
            // to the else branch below.
            if (payload.Header.PayloadType == 0x0461)
            {
                try
                {
                    // Clears the shared notification flag for the length of the decode. When
                    // sendNotifications is true the flag is left as it was, whatever its current
                    // value.
                    if(sendNotifications == false)
                    _SendNotification= false;
                    // Byte offset into payload.Payload. Each read advances it by the exact size it
                    // consumed, so a wrong increment shifts every later field.
                    uint pos = 0;
                    // BitConverter reads in the machine's byte order, so the payload is assumed to
                    // match it; a buffer too short for four bytes at pos throws and is handled by
                    // the catch.
                    ConfigurationID = BitConverter.ToUInt32(payload.Payload, (int)pos);
                    pos += sizeof(UInt32);
                    NextAnnotationID = BitConverter.ToUInt32(payload.Payload, (int)pos);
                    pos += sizeof(UInt32);
                    // The explicit float-to-decimal conversion throws OverflowException for NaN,
                    // infinity or values beyond decimal's range, which the catch below turns into
                    // a false result.
                    FlowCanvasExtentWidth = (decimal)BitConverter.ToSingle(payload.Payload, (int)pos);
                    // Skips the float plus 12 further bytes that are not decoded. Example: width
                    // read at offset 8 leaves pos at 8 + 4 + 8 + 4 = 24, so the height is read at
                    // 24 and pos becomes 40 after the next skip.
                    pos += sizeof(Single) + sizeof(UInt64) + sizeof(UInt32);
                    FlowCanvasExtentHeight = (decimal)BitConverter.ToSingle(payload.Payload, (int)pos);
                    pos += sizeof(Single) + sizeof(UInt64) + sizeof(UInt32);
                    // One byte, where any nonzero value is true. Continuing the example, it sits
                    // at offset 40 and the first list count starts at 41.
                    IsUsedDefaultTemplate = BitConverter.ToBoolean(payload.Payload, (int)pos);
                    pos += sizeof(Byte);
                    // The count is checked against the remaining bytes before the array is
                    // created, so a damaged count cannot force a huge allocation.
                    _CanvasAnnotationsCount = ReadElementCount(payload.Payload, ref pos);
                    // A zero count yields an empty array rather than null, and the previous array
                    // is always replaced, even if a later element fails.
                    _CanvasAnnotations = new CFVAnnotation[_CanvasAnnotationsCount];
                    for (int i = 0; i < _CanvasAnnotationsCount; i++)
                    {
                        // pos is passed by reference so the reader can move the cursor past this
                        // nested payload; the next element, or the next list's count, is read from
                        // wherever it leaves pos.
                        C1Packet.SPayload sPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref pos);
                        // Each slot gets a new object, so nothing from an earlier decode survives
                        // in the rebuilt array.
                        CanvasAnnotations[i] = new CFVAnnotation();
                        // Children receive the same isCopy and sendNotifications values as this
                        // call.
                        if (!CanvasAnnotations[i].SetPayloadData(sPayload, isCopy, sendNotifications))
                        {
                            // A failed element stops only this list: later slots of the array stay
                            // null, and the decode moves on to the next count from the current
                            // pos.
                            ret = false;
                            break;
                        }
                    }
                    // Runs whether or not the previous list finished; every list from here to the
                    // end follows the same read-count, allocate, decode-each pattern.
                    _ChannelAnnotationsCount = ReadElementCount(payload.Payload, ref pos);
                    _ChannelAnnotations = new CFVAnnotation[_ChannelAnnotationsCount];
                    for (int i = 0; i < _ChannelAnnotationsCount; i++)
                    {
                        C1Packet.SPayload sPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref pos);
                        ChannelAnnotations[i] = new CFVAnnotation();
                        if (!ChannelAnnotations[i].SetPayloadData(sPayload, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }
                    _GatingGroupAnnotationsCount = ReadElementCount(payload.Payload, ref pos);
                    _GatingGroupAnnotations = new CFVAnnotation[_GatingGroupAnnotationsCount];
                    for (int i = 0; i < _GatingGroupAnnotationsCount; i++)
                    {
                        C1Packet.SPayload sPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref pos);
                        GatingGroupAnnotations[i] = new CFVAnnotation();
                        if (!GatingGroupAnnotations[i].SetPayloadData(sPayload, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }
                    _GroupAnnotationsCount = ReadElementCount(payload.Payload, ref pos);
                    _GroupAnnotations = new CFVAnnotation[_GroupAnnotationsCount];
                    for (int i = 0; i < _GroupAnnotationsCount; i++)
                    {
                        C1Packet.SPayload sPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref pos);
                        GroupAnnotations[i] = new CFVAnnotation();
                        if (!GroupAnnotations[i].SetPayloadData(sPayload, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }
                    // The position lists start here and all use CFVPosition elements; the
                    // Annotations lists above use CFVAnnotation instead.
                    _AnnotationDetailPositionsCount = ReadElementCount(payload.Payload, ref pos);
                    _AnnotationDetailPositions = new CFVPosition[_AnnotationDetailPositionsCount];
                    for (int i = 0; i < _AnnotationDetailPositionsCount; i++)
                    {
                        C1Packet.SPayload sPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref pos);
                        AnnotationDetailPositions[i] = new CFVPosition();
                        if (!AnnotationDetailPositions[i].SetPayloadData(sPayload, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }
                    _CanvasAnnotationPositionsCount = ReadElementCount(payload.Payload, ref pos);
                    _CanvasAnnotationPositions = new CFVPosition[_CanvasAnnotationPositionsCount];
                    for (int i = 0; i < _CanvasAnnotationPositionsCount; i++)
                    {
                        C1Packet.SPayload sPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref pos);
                        CanvasAnnotationPositions[i] = new CFVPosition();
                        if (!CanvasAnnotationPositions[i].SetPayloadData(sPayload, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }
                    _FlowPositionInOutsCount = ReadElementCount(payload.Payload, ref pos);
                    _FlowPositionInOuts = new CFVPosition[_FlowPositionInOutsCount];
                    for (int i = 0; i < _FlowPositionInOutsCount; i++)
                    {
                        C1Packet.SPayload sPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref pos);
                        FlowPositionInOuts[i] = new CFVPosition();
                        if (!FlowPositionInOuts[i].SetPayloadData(sPayload, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }
                    _FlowPositionInputGroupsCount = ReadElementCount(payload.Payload, ref pos);
                    _FlowPositionInputGroups = new CFVPosition[_FlowPositionInputGroupsCount];
                    for (int i = 0; i < _FlowPositionInputGroupsCount; i++)
                    {
                        C1Packet.SPayload sPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref pos);
                        FlowPositionInputGroups[i] = new CFVPosition();
                        if (!FlowPositionInputGroups[i].SetPayloadData(sPayload, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }
                    _FlowPositionInputsCount = ReadElementCount(payload.Payload, ref pos);
                    _FlowPositionInputs = new CFVPosition[_FlowPositionInputsCount];
                    for (int i = 0; i < _FlowPositionInputsCount; i++)
                    {
                        C1Packet.SPayload sPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref pos);
                        FlowPositionInputs[i] = new CFVPosition();
                        if (!FlowPositionInputs[i].SetPayloadData(sPayload, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }
                    _FlowPositionOutputsCount = ReadElementCount(payload.Payload, ref pos);
                    _FlowPositionOutputs = new CFVPosition[_FlowPositionOutputsCount];
                    for (int i = 0; i < _FlowPositionOutputsCount; i++)
                    {
                        C1Packet.SPayload sPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref pos);
                        FlowPositionOutputs[i] = new CFVPosition();
                        if (!FlowPositionOutputs[i].SetPayloadData(sPayload, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }
                    _FlowPositionOutputGroupsCount = ReadElementCount(payload.Payload, ref pos);
                    _FlowPositionOutputGroups = new CFVPosition[_FlowPositionOutputGroupsCount];
                    for (int i = 0; i < _FlowPositionOutputGroupsCount; i++)
                    {
                        C1Packet.SPayload sPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref pos);
                        FlowPositionOutputGroups[i] = new CFVPosition();
                        if (!FlowPositionOutputGroups[i].SetPayloadData(sPayload, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }
                    _FlowPositionGatingGroupsCount = ReadElementCount(payload.Payload, ref pos);
                    _FlowPositionGatingGroups = new CFVPosition[_FlowPositionGatingGroupsCount];
                    for (int i = 0; i < _FlowPositionGatingGroupsCount; i++)
                    {
                        C1Packet.SPayload sPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref pos);
                        FlowPositionGatingGroups[i] = new CFVPosition();
                        if (!FlowPositionGatingGroups[i].SetPayloadData(sPayload, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }
                    _FlowPositionInOutGroupsCount = ReadElementCount(payload.Payload, ref pos);
                    _FlowPositionInOutGroups = new CFVPosition[_FlowPositionInOutGroupsCount];
                    for (int i = 0; i < _FlowPositionInOutGroupsCount; i++)
                    {
                        C1Packet.SPayload sPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref pos);
                        FlowPositionInOutGroups[i] = new CFVPosition();
                        if (!FlowPositionInOutGroups[i].SetPayloadData(sPayload, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }
                    _FlowUnavailablePositionInputsCount = ReadElementCount(payload.Payload, ref pos);
                    _FlowUnavailablePositionInputs = new CFVPosition[_FlowUnavailablePositionInputsCount];
                    for (int i = 0; i < _FlowUnavailablePositionInputsCount; i++)
                    {
                        C1Packet.SPayload sPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref pos);
                        FlowUnavailablePositionInputs[i] = new CFVPosition();
                        if (!FlowUnavailablePositionInputs[i].SetPayloadData(sPayload, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }
                    _FlowUnavailablePositionOutputsCount = ReadElementCount(payload.Payload, ref pos);
                    _FlowUnavailablePositionOutputs = new CFVPosition[_FlowUnavailablePositionOutputsCount];
                    for (int i = 0; i < _FlowUnavailablePositionOutputsCount; i++)
                    {
                        C1Packet.SPayload sPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref pos);
                        FlowUnavailablePositionOutputs[i] = new CFVPosition();
                        if (!FlowUnavailablePositionOutputs[i].SetPayloadData(sPayload, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }
                    // Two lock lists follow, both decoded by CFVLock, and then the position lists
                    // resume.
                    _GatingGroupLocksCount = ReadElementCount(payload.Payload, ref pos);
                    _GatingGroupLocks = new CFVLock[_GatingGroupLocksCount];
                    for (int i = 0; i < _GatingGroupLocksCount; i++)
                    {
                        C1Packet.SPayload sPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref pos);
                        GatingGroupLocks[i] = new CFVLock();
                        if (!GatingGroupLocks[i].SetPayloadData(sPayload, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }
                    _RoutableLocksCount = ReadElementCount(payload.Payload, ref pos);
                    _RoutableLocks = new CFVLock[_RoutableLocksCount];
                    for (int i = 0; i < _RoutableLocksCount; i++)
                    {
                        C1Packet.SPayload sPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref pos);
                        RoutableLocks[i] = new CFVLock();
                        if (!RoutableLocks[i].SetPayloadData(sPayload, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }
                    _FlowPositionOfInvisibleInOutGroupsCount = ReadElementCount(payload.Payload, ref pos);
                    _FlowPositionOfInvisibleInOutGroups = new CFVPosition[_FlowPositionOfInvisibleInOutGroupsCount];
                    for (int i = 0; i < _FlowPositionOfInvisibleInOutGroupsCount; i++)
                    {
                        C1Packet.SPayload sPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref pos);
                        FlowPositionOfInvisibleInOutGroups[i] = new CFVPosition();
                        if (!FlowPositionOfInvisibleInOutGroups[i].SetPayloadData(sPayload, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }
                    _FlowPositionOfInvisibleInputGroupsCount = ReadElementCount(payload.Payload, ref pos);
                    _FlowPositionOfInvisibleInputGroups = new CFVPosition[_FlowPositionOfInvisibleInputGroupsCount];
                    for (int i = 0; i < _FlowPositionOfInvisibleInputGroupsCount; i++)
                    {
                        C1Packet.SPayload sPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref pos);
                        FlowPositionOfInvisibleInputGroups[i] = new CFVPosition();
                        if (!FlowPositionOfInvisibleInputGroups[i].SetPayloadData(sPayload, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }
                    _FlowPositionOfInvisibleOutputGroupsCount = ReadElementCount(payload.Payload, ref pos);
                    _FlowPositionOfInvisibleOutputGroups = new CFVPosition[_FlowPositionOfInvisibleOutputGroupsCount];
                    for (int i = 0; i < _FlowPositionOfInvisibleOutputGroupsCount; i++)
                    {
                        C1Packet.SPayload sPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref pos);
                        FlowPositionOfInvisibleOutputGroups[i] = new CFVPosition();
                        if (!FlowPositionOfInvisibleOutputGroups[i].SetPayloadData(sPayload, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }
                    _FlowPositionOfMixerBlocksCount = ReadElementCount(payload.Payload, ref pos);
                    _FlowPositionOfMixerBlocks = new CFVPosition[_FlowPositionOfMixerBlocksCount];
                    for (int i = 0; i < _FlowPositionOfMixerBlocksCount; i++)
                    {
                        C1Packet.SPayload sPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref pos);
                        FlowPositionOfMixerBlocks[i] = new CFVPosition();
                        if (!FlowPositionOfMixerBlocks[i].SetPayloadData(sPayload, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }
                    // The element type changes here to CFVLine; only the element class differs,
                    // the cursor handling is the same.
                    _CustomLinesCount = ReadElementCount(payload.Payload, ref pos);
                    _CustomLines = new CFVLine[_CustomLinesCount];
                    for (int i = 0; i < _CustomLinesCount; i++)
                    {
                        C1Packet.SPayload sPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref pos);
                        CustomLines[i] = new CFVLine();
                        if (!CustomLines[i].SetPayloadData(sPayload, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }
                    _ComponentBoxPositionsCount = ReadElementCount(payload.Payload, ref pos);
                    _ComponentBoxPositions = new CFVPosition[_ComponentBoxPositionsCount];
                    for (int i = 0; i < _ComponentBoxPositionsCount; i++)
                    {
                        C1Packet.SPayload sPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref pos);
                        ComponentBoxPositions[i] = new CFVPosition();
                        if (!ComponentBoxPositions[i].SetPayloadData(sPayload, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }
                    // Sizes are a separate list from the positions just above, and each carries
                    // its own count, so the two lists may differ in length.
                    _ComponentBoxSizesCount = ReadElementCount(payload.Payload, ref pos);
                    _ComponentBoxSizes = new CFVSize[_ComponentBoxSizesCount];
                    for (int i = 0; i < _ComponentBoxSizesCount; i++)
                    {
                        C1Packet.SPayload sPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref pos);
                        ComponentBoxSizes[i] = new CFVSize();
                        if (!ComponentBoxSizes[i].SetPayloadData(sPayload, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }
                    // Both route lists use CFVHideRoute and are read one after the other.
                    _FVHideRoutesCount = ReadElementCount(payload.Payload, ref pos);
                    _FVHideRoutes = new CFVHideRoute[_FVHideRoutesCount];
                    for (int i = 0; i < _FVHideRoutesCount; i++)
                    {
                        C1Packet.SPayload sPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref pos);
                        FVHideRoutes[i] = new CFVHideRoute();
                        if (!FVHideRoutes[i].SetPayloadData(sPayload, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }
                    _FVHideSubmixRoutesCount = ReadElementCount(payload.Payload, ref pos);
                    _FVHideSubmixRoutes = new CFVHideRoute[_FVHideSubmixRoutesCount];
                    for (int i = 0; i < _FVHideSubmixRoutesCount; i++)
                    {
                        C1Packet.SPayload sPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref pos);
                        FVHideSubmixRoutes[i] = new CFVHideRoute();
                        if (!FVHideSubmixRoutes[i].SetPayloadData(sPayload, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }
                    // The two expansion-state lists use CFVExpansionState and end the layout; any
                    // bytes after the last element are left unread.
                    _FVGatingGroupExpansionStateCount = ReadElementCount(payload.Payload, ref pos);
                    _FVGatingGroupExpansionState = new CFVExpansionState[_FVGatingGroupExpansionStateCount];
                    for (int i = 0; i < _FVGatingGroupExpansionStateCount; i++)
                    {
                        C1Packet.SPayload sPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref pos);
                        FVGatingGroupExpansionState[i] = new CFVExpansionState();
                        if (!FVGatingGroupExpansionState[i].SetPayloadData(sPayload, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }
                    // Last list in the sequence. After it, the final notice runs only when
                    // notifications were suppressed at entry, and it is raised even if ret is
                    // already false.
                    _FVGroupExpansionStateCount = ReadElementCount(payload.Payload, ref pos);
                    _FVGroupExpansionState = new CFVExpansionState[_FVGroupExpansionStateCount];
                    for (int i = 0; i < _FVGroupExpansionStateCount; i++)
                    {
                        C1Packet.SPayload sPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref pos);
                        FVGroupExpansionState[i] = new CFVExpansionState();
                        if (!FVGroupExpansionState[i].SetPayloadData(sPayload, isCopy, sendNotifications))
                        {
                            ret = false;
                            break;
                        }
                    }
                            // This runs only when notifications were suppressed at entry. The flag
                            // is turned back on before the notice is raised, so the notice is
                            // actually sent. On an exception the catch turns the flag back on.
                            if (sendNotifications == false)
                            {
                                _SendNotification = true;
                                OnPropertyChanged("FVData");
                            }
                    }
                catch
                {
                    // Catches anything thrown by the reads, the float conversion, ReadElementCount
                    // or a child decode. The exception itself is discarded, so callers only see
                    // false.
                    ret = false;
                    if (sendNotifications == false)
                    {
                        // On this path no "FVData" notice is raised, unlike the normal end of the
                        // decode.
                        _SendNotification = true;
                    }
                }
            }
            else
            {
                // A wrong payload type leaves the notification flag and every field untouched.
                ret = false;
            }
            // A true result means every list was read in full with every element accepted.
            return ret;
        }

        /// <summary>
        /// Reads a four-byte list length at pos and moves pos past it. It throws rather than
        /// returning an error, so the caller's catch handles a bad count the same way as a short
        /// buffer.
        /// </summary>
        private static uint ReadElementCount(byte[] data, ref uint pos)
        {
            // Throws if fewer than four bytes remain at pos; pos is advanced only after a
            // successful read.
            uint count = BitConverter.ToUInt32(data, (int)pos);
            pos += sizeof(UInt32);
            // every element occupies at least one byte of the remaining data
            if (count > (long)data.Length - pos)
                throw new ArgumentOutOfRangeException(nameof(data));
            // Example: with a 100-byte buffer and pos at 96 after the read, 4 bytes remain, so a
            // count of 4 passes and 5 throws. The long cast keeps the subtraction from wrapping as
            // unsigned arithmetic.
            return count;
        }
    }
}
