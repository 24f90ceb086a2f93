/*
 * Resolves a subscription endpoint, given as an object-type pair plus the numbers ept, epn, bn and
 * pn, to the CLocationID of the matching object in the kernel's room model.
 * GetRoomrLocationIdFromEPA takes its device identity from dev, or from hdev when dev is null. It
 * then walks every physical room and subroom and switches on obj.Item1 to choose a collection of
 * the subroom's first audio configuration. Within that collection, epn picks the item and
 * obj.Item2 picks a sub-object, and several types also cross-check device properties and PLink
 * entries by serial number. The first match ends all loops, and the out flag handled tells the
 * caller whether the type was dealt with.
 */
using System;

using Slf;

namespace ObroNia
{
    using RmrProtocol_V10;
    using static RmrProtocol_V10.Constants;
    using EDataType = RmrProtocol_V10.Constants.EDataType;
    using Functions = MyConvert;

    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Returns a new CLocationID built from the matched object's location. It returns null when
        /// kernel is null, when nothing matches, or when the matching branch assigns nothing.
        /// handled starts false and becomes true once a case for obj.Item1 runs, even if no item
        /// matches. It stays false when kernel is null, for the listed no-op types, and for
        /// EtVoipBase without dev. isAGroup loosens the PLink and device checks only in cases that
        /// consult vtable. ept and bn are read only by GetFilterIndexFromBlockNumber, and vtable
        /// only by GetPLinkDevicesMatchingSerialNumber.
        /// </summary>
        internal CLocationID GetRoomrLocationIdFromEPA(
            CKernel kernel, CVTable vtable, bool isAGroup, ushort ept, ushort epn, decimal bn, ushort pn,
            CTimpDeviceProps dev, CHuddleDeviceProps hdev,
            System.Tuple<EDataType, EDataType> obj, out bool handled)
        {
            // handled is an out parameter, so it must be assigned before any path returns.
            // Starting at false means that a missing kernel, a skipped type or an empty room list
            // all report the request as unhandled.
            handled = false;
            // retObj is assigned only inside matching branches and is returned unchanged at the
            // end, so null is the result for every path that finds nothing.
            CLocationID retObj = null;
            // isFound is what ends the subroom and room loops once a case reports a match. Some
            // branches set it without assigning retObj, for example EtVirtualMicrophone, so
            // isFound true does not imply a non-null result.
            bool isFound = false;
            // locationID, timpID and deviceID describe the device the request came from. If both
            // dev and hdev are null, they keep null, 0 and 0.
            CLocationID locationID = null;
            uint timpID = 0;
            uint deviceID = 0;
            // dev takes precedence over hdev: hdev is read only when dev is null, so a call
            // passing both uses dev alone.
            if (dev != null)
            {
                // Only IDNode[0] of this location is read later, where its ObjectID is compared
                // with the first node of each candidate item to confine the match to the
                // requesting device.
                locationID = new CLocationID(dev.LocationID);
                // timpID holds the device's ObjectID. The USB, dialog and expander cases compare
                // it directly with an item's IDNode[0] ObjectID instead of going through
                // locationID.
                timpID = dev.ObjectID;
                // deviceID is passed with epn to GetSystemNumbering in the PLink cases. dev.DID is
                // cast to uint here, while hdev.DID is assigned without a cast.
                deviceID = (uint)dev.DID;
            }
            else
            {
                if (hdev != null)
                {
                    locationID = new CLocationID(hdev.LocationID);
                    timpID = hdev.ObjectID;
                    deviceID = hdev.DID;
                }
            }
            // Without a kernel there is no room model to search, so the method returns null and
            // leaves handled false.
            if (kernel != null)
            {
                // Rooms and then subrooms are searched in list order, and the first subroom in
                // which a case sets isFound decides the result. The isFound checks at the end of
                // each loop body stop both loops.
                foreach (CPhysicalRoom room in kernel.PhysicalRooms)
                {
                    // A case that finds nothing in this subroom leaves isFound false, so the same
                    // request is tried again in the next subroom with unchanged inputs.
                    foreach (CSubroom subroom in room.Subrooms)
                    {
                        // Item1 names the kind of object the endpoint refers to and selects which
                        // collection to scan. Only AudioConfigurations[0] of each subroom is ever
                        // consulted, and any further configurations are ignored.
                        switch (obj.Item1)
                        {
                            // Microphones are matched by channel and device node. Item2 then picks
                            // the gate, a filter, AGC, noise cancellation, the signal generator,
                            // the delay or the microphone itself.
                            case EDataType.EtMicrophone:
                                {
                                    foreach (CMicrophone listedItem in subroom.AudioConfigurations[0].Microphones)
                                    {
                                        // The channel number is the ObjectID of the last IDNode in
                                        // the item's location. The test below treats it as
                                        // zero-based.
                                        uint deviceChanNum = listedItem.LocationID.IDNode[listedItem.LocationID.IDNode.Length - 1].ObjectID;
                                        // epn is one-based: epn 3 matches the item whose channel
                                        // ObjectID is 2 and whose IDNode[0] ObjectID equals the
                                        // requesting device's. epn 0 skips both tests and takes
                                        // the first item in the list. The comparison is done in
                                        // long, so epn - 1 is never narrowed, and epn 0 never
                                        // reaches that comparison.
                                        if ((epn == 0) || ((((long)deviceChanNum == (epn - 1)) && (locationID.IDNode[0].ObjectID == listedItem.LocationID.IDNode[0].ObjectID))))
                                        {
                                            // Item2 names the part of the matched microphone the
                                            // subscription targets. Values not listed below fall
                                            // to the microphone itself.
                                            var etemp = obj.Item2;
                                            switch (etemp)
                                            {
                                                case EDataType.EtGate:
                                                    // For a gate request, pn 5 resolves to the
                                                    // microphone's own location rather than its Gate,
                                                    // and any other pn resolves to the Gate. The same pn
                                                    // 5 rule recurs in the other microphone-like cases.
                                                    if (pn == 5)
                                                    {
                                                        retObj = new CLocationID(listedItem.LocationID);
                                                    }
                                                    else
                                                    {
                                                        // Every pn other than 5, including 0, takes this
                                                        // branch.
                                                        retObj = new CLocationID(listedItem.Gate.LocationID);
                                                    }
                                                    break;
                                                case EDataType.EtFilter:
                                                    // GetFilterIndexFromBlockNumber turns ept and bn
                                                    // into an index into the item's Filter array. The
                                                    // array is indexed directly with that value, so the
                                                    // index has to fall inside the array.
                                                    int filternum = GetFilterIndexFromBlockNumber(ept, bn);
                                                    retObj = new CLocationID(listedItem.Filter[filternum].LocationID);
                                                    break;
                                                case EDataType.EtAGC:
                                                    // AGC, noise cancellation, signal generator and
                                                    // delay each map to a single sub-object, and pn is
                                                    // not consulted for them.
                                                    retObj = new CLocationID(listedItem.AGC.LocationID);
                                                    break;
                                                case EDataType.EtNoiseCancellation:
                                                    retObj = new CLocationID(listedItem.NoiseCancellation.LocationID);
                                                    break;
                                                case EDataType.EtSignalGenerator:
                                                    retObj = new CLocationID(listedItem.SignalGenerator.LocationID);
                                                    break;
                                                case EDataType.EtMicDelay:
                                                    retObj = new CLocationID(listedItem.MicDelay.LocationID);
                                                    break;
                                                // Any Item2 not listed above, for example a
                                                // compressor, resolves to the microphone itself.
                                                default:
                                                    retObj = new CLocationID(listedItem.LocationID);
                                                    break;
                                            }
                                            // isFound is set after the switch so that it holds for
                                            // every Item2 branch. The break then leaves the
                                            // microphone loop, keeping the first item that passed
                                            // the test.
                                            isFound = true;
                                            break;
                                        }
                                    } // foreach Microphone
                                    // handled is set whether or not a microphone matched, which
                                    // marks the type as served. A miss still lets the outer loops
                                    // continue to the next subroom.
                                    handled = true;
                                    break;
                                }
                            // Outputs use the same channel and device match as microphones. Their
                            // sub-objects are the delay, filters, compressor, graphic equalizer
                            // and limiter.
                            case EDataType.EtOutput:
                                {
                                    foreach (COutput listedItem in subroom.AudioConfigurations[0].Outputs)
                                    {
                                        // For example, epn 1 needs an output whose last IDNode
                                        // ObjectID is 0 on the requesting device.
                                        uint deviceChanNum = listedItem.LocationID.IDNode[listedItem.LocationID.IDNode.Length - 1].ObjectID;
                                        if ((epn == 0) || ((((long)deviceChanNum == (epn - 1)) && (locationID.IDNode[0].ObjectID == listedItem.LocationID.IDNode[0].ObjectID))))
                                        {
                                            var etemp = obj.Item2;
                                            switch (etemp)
                                            {
                                                // The output's delay lives in its Delay property,
                                                // while processing blocks below use DelayObject for
                                                // the same Item2.
                                                case EDataType.EtDelayObject:
                                                    retObj = new CLocationID(listedItem.Delay.LocationID);
                                                    break;
                                                case EDataType.EtFilter:
                                                    // The filter index depends only on ept and bn, so
                                                    // the same block number picks the same Filter slot
                                                    // on any output.
                                                    int filternum = GetFilterIndexFromBlockNumber(ept, bn);
                                                    retObj = new CLocationID(listedItem.Filter[filternum].LocationID);
                                                    break;
                                                case EDataType.EtCompressor:
                                                    retObj = new CLocationID(listedItem.Compressor.LocationID);
                                                    break;
                                                case EDataType.EtHuddleEQ:
                                                    // For the graphic equalizer, pn 1 selects the whole
                                                    // equalizer and pn 2 to 11 select bands 0 to 9, so
                                                    // pn 4 gives EQBand[2]. Any other pn assigns
                                                    // nothing. Because isFound is still set below, the
                                                    // search then ends with retObj null.
                                                    switch (pn)
                                                    {
                                                        case 1:  /* subscription for whole object */
                                                            retObj = new CLocationID(listedItem.GraphicEqualizer.LocationID);
                                                            break;
                                                        case 2: retObj = new CLocationID(listedItem.GraphicEqualizer.EQBand[0].LocationID); break;
                                                        case 3: retObj = new CLocationID(listedItem.GraphicEqualizer.EQBand[1].LocationID); break;
                                                        case 4: retObj = new CLocationID(listedItem.GraphicEqualizer.EQBand[2].LocationID); break;
                                                        case 5: retObj = new CLocationID(listedItem.GraphicEqualizer.EQBand[3].LocationID); break;
                                                        case 6: retObj = new CLocationID(listedItem.GraphicEqualizer.EQBand[4].LocationID); break;
                                                        case 7: retObj = new CLocationID(listedItem.GraphicEqualizer.EQBand[5].LocationID); break;
                                                        case 8: retObj = new CLocationID(listedItem.GraphicEqualizer.EQBand[6].LocationID); break;
                                                        case 9: retObj = new CLocationID(listedItem.GraphicEqualizer.EQBand[7].LocationID); break;
                                                        case 10: retObj = new CLocationID(listedItem.GraphicEqualizer.EQBand[8].LocationID); break;
                                                        case 11: retObj = new CLocationID(listedItem.GraphicEqualizer.EQBand[9].LocationID); break;
                                                    }
                                                    break;
                                                case EDataType.EtHuddleLimiter:
                                                    retObj = new CLocationID(listedItem.Limiter.LocationID);
                                                    break;
                                                // Item2 values not listed, such as a gate or AGC,
                                                // resolve to the output itself.
                                                default:
                                                    retObj = new CLocationID(listedItem.LocationID);
                                                    break;
                                            }
                                            isFound = true;
                                            break;
                                        }
                                    } // foreach Output
                                    handled = true;
                                    break;
                                }
                            // Speaker outputs repeat the output mapping over the SpeakerOutput
                            // list, including the pn-to-band rule for the graphic equalizer.
                            case EDataType.EtSpeakerOutput:
                                {
                                    foreach (CSpeakerOutput listedItem in subroom.AudioConfigurations[0].SpeakerOutput)
                                    {
                                        // The requesting device's first node is compared with the
                                        // item's, so with two devices in one subroom, epn 2
                                        // selects channel 1 of the requesting device only.
                                        uint deviceChanNum = listedItem.LocationID.IDNode[listedItem.LocationID.IDNode.Length - 1].ObjectID;
                                        if ((epn == 0) || ((((long)deviceChanNum == (epn - 1)) && (locationID.IDNode[0].ObjectID == listedItem.LocationID.IDNode[0].ObjectID))))
                                        {
                                            var etemp = obj.Item2;
                                            switch (etemp)
                                            {
                                                case EDataType.EtDelayObject:
                                                    retObj = new CLocationID(listedItem.Delay.LocationID);
                                                    break;
                                                case EDataType.EtFilter:
                                                    int filternum = GetFilterIndexFromBlockNumber(ept, bn);
                                                    retObj = new CLocationID(listedItem.Filter[filternum].LocationID);
                                                    break;
                                                case EDataType.EtCompressor:
                                                    retObj = new CLocationID(listedItem.Compressor.LocationID);
                                                    break;
                                                case EDataType.EtHuddleEQ:
                                                    // pn picks the equalizer or one of its ten bands
                                                    // exactly as for outputs: pn 11 gives EQBand[9], and
                                                    // pn 0 or 12 assigns nothing.
                                                    switch (pn)
                                                    {
                                                        case 1:  /* subscription for whole object */
                                                            retObj = new CLocationID(listedItem.GraphicEqualizer.LocationID);
                                                            break;
                                                        case 2: retObj = new CLocationID(listedItem.GraphicEqualizer.EQBand[0].LocationID); break;
                                                        case 3: retObj = new CLocationID(listedItem.GraphicEqualizer.EQBand[1].LocationID); break;
                                                        case 4: retObj = new CLocationID(listedItem.GraphicEqualizer.EQBand[2].LocationID); break;
                                                        case 5: retObj = new CLocationID(listedItem.GraphicEqualizer.EQBand[3].LocationID); break;
                                                        case 6: retObj = new CLocationID(listedItem.GraphicEqualizer.EQBand[4].LocationID); break;
                                                        case 7: retObj = new CLocationID(listedItem.GraphicEqualizer.EQBand[5].LocationID); break;
                                                        case 8: retObj = new CLocationID(listedItem.GraphicEqualizer.EQBand[6].LocationID); break;
                                                        case 9: retObj = new CLocationID(listedItem.GraphicEqualizer.EQBand[7].LocationID); break;
                                                        case 10: retObj = new CLocationID(listedItem.GraphicEqualizer.EQBand[8].LocationID); break;
                                                        case 11: retObj = new CLocationID(listedItem.GraphicEqualizer.EQBand[9].LocationID); break;
                                                    }
                                                    break;
                                                case EDataType.EtHuddleLimiter:
                                                    retObj = new CLocationID(listedItem.Limiter.LocationID);
                                                    break;
                                                default:
                                                    retObj = new CLocationID(listedItem.LocationID);
                                                    break;
                                            }
                                            isFound = true;
                                            break;
                                        }
                                    } // foreach SpeakerOutput
                                    handled = true;
                                    break;
                                }
                            // Both Item1 values scan TelcoReceives with identical rules and differ
                            // only in what the caller passed.
                            case EDataType.EtTelcoReceive:
                            case EDataType.EtTelcoAudioConfigProps:
                                {
                                    foreach (CTelcoReceive listedItem in subroom.AudioConfigurations[0].TelcoReceives)
                                    {
                                        // epn 0 returns the first telco receive of the subroom
                                        // regardless of device.
                                        uint deviceChanNum = listedItem.LocationID.IDNode[listedItem.LocationID.IDNode.Length - 1].ObjectID;
                                        if ((epn == 0) || ((((long)deviceChanNum == (epn - 1)) && (locationID.IDNode[0].ObjectID == listedItem.LocationID.IDNode[0].ObjectID))))
                                        {
                                            var etemp = obj.Item2;
                                            // Either noise cancellation type selects the receive's
                                            // NoiseCancellation object. Every other Item2 returns
                                            // the receive itself.
                                            if ((etemp == EDataType.EtNoiseCancellation) || (etemp == EDataType.EtTelcoNoiseCancellation))
                                            {
                                                retObj = new CLocationID(listedItem.NoiseCancellation.LocationID);
                                            }
                                            else
                                            {
                                                retObj = new CLocationID(listedItem.LocationID);
                                            }
                                            isFound = true;
                                            break;
                                        }
                                    } // foreach TelcoReceive
                                    handled = true;
                                    break;
                                }
                            // Telco transmits have no sub-object lookup: Item2 is ignored and the
                            // matching transmit's own location is returned.
                            case EDataType.EtTelcoTransmit:
                                {
                                    foreach (CTelcoTransmit listedItem in subroom.AudioConfigurations[0].TelcoTransmits)
                                    {
                                        // Same one-based channel rule: epn 4 matches the transmit
                                        // whose last IDNode ObjectID is 3.
                                        uint deviceChanNum = listedItem.LocationID.IDNode[listedItem.LocationID.IDNode.Length - 1].ObjectID;
                                        if ((epn == 0) || ((((long)deviceChanNum == (epn - 1)) && (locationID.IDNode[0].ObjectID == listedItem.LocationID.IDNode[0].ObjectID))))
                                        {
                                            retObj = new CLocationID(listedItem.LocationID);
                                            isFound = true;
                                            break;
                                        }
                                    } // foreach TelcoTransmit
                                    handled = true;
                                    break;
                                }
                            // VoIP transmits are searched in two lists, VoipTransmits and then
                            // SkypeTransmits, both typed CVoipTransmit.
                            case EDataType.EtVoipTransmit:
                                {
                                    foreach (CVoipTransmit listedItem in subroom.AudioConfigurations[0].VoipTransmits)
                                    {
                                        // The break below leaves only this first loop, so the
                                        // second list is still visited afterwards.
                                        uint deviceChanNum = listedItem.LocationID.IDNode[listedItem.LocationID.IDNode.Length - 1].ObjectID;
                                        if ((epn == 0) || ((((long)deviceChanNum == (epn - 1)) && (locationID.IDNode[0].ObjectID == listedItem.LocationID.IDNode[0].ObjectID))))
                                        {
                                            retObj = new CLocationID(listedItem.LocationID);
                                            isFound = true;
                                            break;
                                        }
                                    } // foreach VoipTransmit
                                    // Uses the same epn and device-node rules as the VoipTransmits
                                    // loop above.
                                    foreach (CVoipTransmit listedItem in subroom.AudioConfigurations[0].SkypeTransmits)
                                    {
                                        uint deviceChanNum = listedItem.LocationID.IDNode[listedItem.LocationID.IDNode.Length - 1].ObjectID;
                                        if ((epn == 0) || ((((long)deviceChanNum == (epn - 1)) && (locationID.IDNode[0].ObjectID == listedItem.LocationID.IDNode[0].ObjectID))))
                                        {
                                            retObj = new CLocationID(listedItem.LocationID);
                                            isFound = true;
                                            break;
                                        }
                                    } // foreach SkypeTransmit
                                    handled = true;
                                    break;
                                }
                            // USB transmitters compare the device node with timpID, the requesting
                            // device's ObjectID, instead of with locationID.
                            case EDataType.EtUsbTransmitter:
                                {
                                    foreach (CUsbTransmit listedItem in subroom.AudioConfigurations[0].UsbTransmits)
                                    {
                                        uint deviceChanNum = listedItem.LocationID.IDNode[listedItem.LocationID.IDNode.Length - 1].ObjectID;
                                        // For example, epn 2 with timpID 7 matches the transmitter
                                        // whose channel ObjectID is 1 and whose IDNode[0] ObjectID
                                        // is 7. timpID stays 0 when neither dev nor hdev is given.
                                        if ((epn == 0) || ((((long)deviceChanNum == (epn - 1)) && (timpID == listedItem.LocationID.IDNode[0].ObjectID))))
                                        {
                                            retObj = new CLocationID(listedItem.LocationID);
                                            isFound = true;
                                            break;
                                        }
                                    } // foreach UsbTransmit
                                    handled = true;
                                    break;
                                }
                            // Processing blocks expose filter, compressor, feedback elimination
                            // and delay sub-objects. The compressor and delay are read from
                            // CompressorObject and DelayObject here.
                            case EDataType.EtProcBlock:
                                {
                                    foreach (CProcBlock listedItem in subroom.AudioConfigurations[0].ProcBlocks)
                                    {
                                        // epn 0 takes the first processing block listed, whatever
                                        // device it belongs to.
                                        uint deviceChanNum = listedItem.LocationID.IDNode[listedItem.LocationID.IDNode.Length - 1].ObjectID;
                                        if ((epn == 0) || ((((long)deviceChanNum == (epn - 1)) && (locationID.IDNode[0].ObjectID == listedItem.LocationID.IDNode[0].ObjectID))))
                                        {
                                            var etemp = obj.Item2;
                                            switch (etemp)
                                            {
                                                case EDataType.EtFilter:
                                                    int filternum = GetFilterIndexFromBlockNumber(ept, bn);
                                                    retObj = new CLocationID(listedItem.Filter[filternum].LocationID);
                                                    break;
                                                case EDataType.EtCompressor:
                                                    retObj = new CLocationID(listedItem.CompressorObject.LocationID);
                                                    break;
                                                case EDataType.EtFeedbackElimination:
                                                    // Feedback elimination is offered only by processing
                                                    // blocks in this method.
                                                    retObj = new CLocationID(listedItem.FeedbackElimination.LocationID);
                                                    break;
                                                case EDataType.EtDelayObject:
                                                    retObj = new CLocationID(listedItem.DelayObject.LocationID);
                                                    break;
                                                default:
                                                    retObj = new CLocationID(listedItem.LocationID);
                                                    break;
                                            }
                                            isFound = true;
                                            break;
                                        }
                                    } // foreach ProcBlock
                                    handled = true;
                                    break;
                                }
                            // Faders return the matched fader itself, and Item2 is not consulted.
                            case EDataType.EtFader:
                                {
                                    foreach (CFader listedItem in subroom.AudioConfigurations[0].Faders)
                                    {
                                        // epn 5 matches the fader whose channel ObjectID is 4 on
                                        // the requesting device.
                                        uint deviceChanNum = listedItem.LocationID.IDNode[listedItem.LocationID.IDNode.Length - 1].ObjectID;
                                        if ((epn == 0) || ((((long)deviceChanNum == (epn - 1)) && (locationID.IDNode[0].ObjectID == listedItem.LocationID.IDNode[0].ObjectID))))
                                        {
                                            retObj = new CLocationID(listedItem.LocationID);
                                            isFound = true;
                                            break;
                                        }
                                    } // foreach Fader
                                    handled = true;
                                    break;
                                }
                            // USB receives match like USB transmitters, with the device node
                            // compared to timpID.
                            case EDataType.EtUsbReceiver:
                                {
                                    foreach (CUsbReceive listedItem in subroom.AudioConfigurations[0].UsbReceives)
                                    {
                                        uint deviceChanNum = listedItem.LocationID.IDNode[listedItem.LocationID.IDNode.Length - 1].ObjectID;
                                        if ((epn == 0) || ((((long)deviceChanNum == (epn - 1)) && (timpID == listedItem.LocationID.IDNode[0].ObjectID))))
                                        {
                                            retObj = new CLocationID(listedItem.LocationID);
                                            isFound = true;
                                            break;
                                        }
                                    } // foreach UsbReceive
                                    handled = true;
                                    break;
                                }
                            // VoIP receives are searched in VoipReceives and then SkypeReceives,
                            // both typed CVoipReceive, with the item's own location returned.
                            case EDataType.EtVoipReceive:
                                {
                                    foreach (CVoipReceive listedItem in subroom.AudioConfigurations[0].VoipReceives)
                                    {
                                        uint deviceChanNum = listedItem.LocationID.IDNode[listedItem.LocationID.IDNode.Length - 1].ObjectID;
                                        if ((epn == 0) || ((((long)deviceChanNum == (epn - 1)) && (locationID.IDNode[0].ObjectID == listedItem.LocationID.IDNode[0].ObjectID))))
                                        {
                                            retObj = new CLocationID(listedItem.LocationID);
                                            isFound = true;
                                            break;
                                        }
                                    } // foreach VoipReceive
                                    // Uses the same epn and device-node rules as the loop above.
                                    foreach (CVoipReceive listedItem in subroom.AudioConfigurations[0].SkypeReceives)
                                    {
                                        uint deviceChanNum = listedItem.LocationID.IDNode[listedItem.LocationID.IDNode.Length - 1].ObjectID;
                                        if ((epn == 0) || ((((long)deviceChanNum == (epn - 1)) && (locationID.IDNode[0].ObjectID == listedItem.LocationID.IDNode[0].ObjectID))))
                                        {
                                            retObj = new CLocationID(listedItem.LocationID);
                                            isFound = true;
                                            break;
                                        }
                                    } // foreach SkypeReceive
                                    handled = true;
                                    break;
                                }
                            // Beamforming microphones are found in three stages. First the item is
                            // matched by device node, then its device properties in
                            // kernel.BeamForm2DeviceProps by the first two IDNodes, and then a
                            // PLink entry of vtable with the same serial number.
                            case EDataType.EtBeamFormingMicrophone:
                                {
                                    foreach (CBeamFormingMicrophone listedItem in subroom.AudioConfigurations[0].BeamFormingMicrophones)
                                    {
                                        // No channel is compared here. epn 0 accepts every item;
                                        // otherwise any item on the requesting device qualifies,
                                        // and the PLink test below chooses among them.
                                        if ((epn == 0) || (listedItem.LocationID.IDNode[0].ObjectID == locationID.IDNode[0].ObjectID))
                                        {
                                            // Find matching object in temporaty BeamForm2DeviceProps
                                            foreach (CBeamForm2DeviceProps deviceProps in kernel.BeamForm2DeviceProps)
                                            {
                                                // Equals compares the IDNode entries at positions 0
                                                // and 1, tying these device properties to the item's
                                                // device node and the node beneath it.
                                                if (deviceProps.LocationID.IDNode[0].Equals(listedItem.LocationID.IDNode[0])
                                                    && (deviceProps.LocationID.IDNode[1].Equals(listedItem.LocationID.IDNode[1])))
                                                {
                                                    // Find matching object in PLink object
                                                    foreach (CVTablePlink vtablePlink in GetPLinkDevicesMatchingSerialNumber(vtable, deviceProps.SerialNumber))
                                                    {
                                                        // The expected PLink ID comes from
                                                        // GetSystemNumbering of deviceID and epn. It is
                                                        // converted to uint through MyConvert, which is
                                                        // aliased as Functions.
                                                        uint systemNumberDefault = Functions.ToUInt32(GetSystemNumbering(deviceID, epn));

                                                        // An entry qualifies when its Type equals the
                                                        // numeric value of Item1 and its ID equals the
                                                        // computed number. isAGroup accepts any entry, so a
                                                        // group request takes the first entry listed for the
                                                        // serial number.
                                                        if (((vtablePlink.Type == (ushort)obj.Item1) && (vtablePlink.ID == systemNumberDefault)) || isAGroup)
                                                        {
                                                            var etemp = obj.Item2;
                                                            switch (etemp)
                                                            {
                                                                case EDataType.EtFilter:
                                                                    {
                                                                        int filternum = GetFilterIndexFromBlockNumber(ept, bn);
                                                                        retObj = new CLocationID(listedItem.Filter[filternum].LocationID);
                                                                    }
                                                                    break;
                                                                case EDataType.EtGate:
                                                                    // The pn 5 rule for gates applies to beamforming
                                                                    // microphones as well.
                                                                    if (pn == 5)
                                                                    {
                                                                        retObj = new CLocationID(listedItem.LocationID);
                                                                    }
                                                                    else
                                                                    {
                                                                        retObj = new CLocationID(listedItem.Gate.LocationID);
                                                                    }
                                                                    break;
                                                                case EDataType.EtNoiseCancellation:
                                                                    retObj = new CLocationID(listedItem.NoiseCancellation.LocationID);
                                                                    break;
                                                                // pn 5 to 10 select BFZone[0] to BFZone[5], so pn 7
                                                                // gives BFZone[2]. Any other pn returns the
                                                                // microphone's own location.
                                                                case EDataType.EtBFZone:
                                                                    switch (pn)
                                                                    {
                                                                        case 5: retObj = new CLocationID(listedItem.BFZone[0].LocationID); break;
                                                                        case 6: retObj = new CLocationID(listedItem.BFZone[1].LocationID); break;
                                                                        case 7: retObj = new CLocationID(listedItem.BFZone[2].LocationID); break;
                                                                        case 8: retObj = new CLocationID(listedItem.BFZone[3].LocationID); break;
                                                                        case 9: retObj = new CLocationID(listedItem.BFZone[4].LocationID); break;
                                                                        case 10: retObj = new CLocationID(listedItem.BFZone[5].LocationID); break;
                                                                        default: retObj = new CLocationID(listedItem.LocationID); break;
                                                                    }
                                                                    break;
                                                                default:
                                                                    retObj = new CLocationID(listedItem.LocationID);
                                                                    break;
                                                            }
                                                            isFound = true;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    } // foreach BeamFormingMicrophone
                                    handled = true;
                                    break;
                                }
                            // Gating group properties match on GatingGroupID equal to epn, with no
                            // device-node check and no epn 0 shortcut. epn 0 therefore matches
                            // only a group whose ID is 0.
                            case EDataType.EtGatingGroupProps:
                                {
                                    foreach (CGatingGroupProps listedItem in subroom.AudioConfigurations[0].GatingGroupPropsObjs)
                                    {
                                        // epn is compared directly with the group ID, not reduced
                                        // by one as in the channel cases: epn 3 needs
                                        // GatingGroupID 3.
                                        if (listedItem.GatingGroupID == epn)
                                        {
                                            retObj = new CLocationID(listedItem.LocationID);
                                            isFound = true;
                                            break;
                                        }
                                    } // foreach GatingGroupProps
                                    handled = true;
                                    break;
                                }
                            // Standard microphones offer AGC, filter, gate and signal generator
                            // sub-objects, with the same pn 5 gate rule as the other microphones.
                            case EDataType.EtStandardMicrophone:
                                {
                                    foreach (CStandardMicrophone listedItem in subroom.AudioConfigurations[0].StandardMicrophone)
                                    {
                                        // epn 1 selects the standard microphone on channel 0 of
                                        // the requesting device.
                                        uint deviceChanNum = listedItem.LocationID.IDNode[listedItem.LocationID.IDNode.Length - 1].ObjectID;
                                        if ((epn == 0) || ((((long)deviceChanNum == (epn - 1)) && (locationID.IDNode[0].ObjectID == listedItem.LocationID.IDNode[0].ObjectID))))
                                        {
                                            var etemp = obj.Item2;
                                            switch (etemp)
                                            {
                                                case EDataType.EtAGC:
                                                    retObj = new CLocationID(listedItem.AGC.LocationID);
                                                    break;
                                                case EDataType.EtFilter:
                                                    int filternum = GetFilterIndexFromBlockNumber(ept, bn);
                                                    retObj = new CLocationID(listedItem.Filter[filternum].LocationID);
                                                    break;
                                                case EDataType.EtGate:
                                                    if (pn == 5)
                                                    {
                                                        retObj = new CLocationID(listedItem.LocationID);
                                                    }
                                                    else
                                                    {
                                                        retObj = new CLocationID(listedItem.Gate.LocationID);
                                                    }
                                                    break;
                                                case EDataType.EtSignalGenerator:
                                                    retObj = new CLocationID(listedItem.SignalGenerator.LocationID);
                                                    break;
                                                default:
                                                    retObj = new CLocationID(listedItem.LocationID);
                                                    break;
                                            }
                                            isFound = true;
                                            break;
                                        }
                                    } // foreach StandardMicrophone
                                    handled = true;
                                    break;
                                }
                            // Dialog microphones are found through the same three stages as
                            // beamforming microphones and are then narrowed to one of two channels
                            // by the parity of epn.
                            case EDataType.EtDialogMic:
                                {
                                    foreach (CDialogMicrophone listedItem in subroom.AudioConfigurations[0].DialogMicrophones)
                                    {
                                        // isAGroup bypasses this device check and also the
                                        // property-node and PLink checks below. A group request
                                        // therefore needs only one device-properties entry and one
                                        // PLink entry for its serial number.
                                        if ((listedItem.LocationID.IDNode[0].ObjectID == timpID) || isAGroup)
                                        {
                                            // Find matching object in temporaty DialogAudioConfigProps
                                            foreach (CDialog20DeviceProps deviceProps in kernel.Dialog20DevicePropsArray)
                                            {
                                                // Device properties come from
                                                // kernel.Dialog20DevicePropsArray. With isAGroup
                                                // set, every entry in that array is accepted
                                                // whatever its nodes.
                                                if ((deviceProps.LocationID.IDNode[0].Equals(listedItem.LocationID.IDNode[0]) 
                                                    && (deviceProps.LocationID.IDNode[1].Equals(listedItem.LocationID.IDNode[1]))) || isAGroup)
                                                {
                                                    // Find matching object in PLink object
                                                    foreach (CVTablePlink vtablePlink in GetPLinkDevicesMatchingSerialNumber(vtable, deviceProps.SerialNumber))
                                                    {
                                                        // The system number is converted with ToUInt16 here,
                                                        // where the beamforming cases use ToUInt32.
                                                        ushort systemNumberDefault = Functions.ToUInt16(GetSystemNumbering(deviceID, epn));

                                                        if (((vtablePlink.Type == (ushort)obj.Item1) && (vtablePlink.ID == systemNumberDefault)) || isAGroup)
                                                        {
                                                            uint deviceChanNum = listedItem.LocationID.IDNode[listedItem.LocationID.IDNode.Length - 1].ObjectID;
                                                            // Odd epn selects channel 0 and even epn selects
                                                            // channel 1: epn 3 needs a last IDNode ObjectID of
                                                            // 0, and epn 4 needs 1. isAGroup skips this test.
                                                            if (((epn % 2 == 1 ? 0 : 1)) == deviceChanNum || isAGroup)
                                                            {
                                                                // A gate request returns the Gate object, with no pn
                                                                // rule. Any other Item2 returns the dialog
                                                                // microphone itself.
                                                                if ((uint)obj.Item2 == (uint)EDataType.EtGate)
                                                                {
                                                                    retObj = new CLocationID(listedItem.Gate.LocationID);
                                                                }
                                                                else
                                                                {
                                                                    retObj = new CLocationID(listedItem.LocationID);
                                                                }
                                                                isFound = true;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    } // foreach DialogMicrophone
                                    handled = true;
                                    break;
                                }
                            // USB expander transmits follow the dialog pattern, but isAGroup skips
                            // neither the device-properties node check nor the channel parity
                            // test.
                            case EDataType.EtUSBTransmit:
                                {
                                    foreach (CUsbTransmitExp listedItem in subroom.AudioConfigurations[0].UsbTransmitExps)
                                    {
                                        if ((listedItem.LocationID.IDNode[0].ObjectID == timpID) || isAGroup)
                                        {
                                            // Device properties come from
                                            // kernel.CP2USBExpanderDevicePropsArray, which is
                                            // shared with the USB expander receive case.
                                            foreach (CCP2USBExpanderDeviceProps deviceProps in kernel.CP2USBExpanderDevicePropsArray)
                                            {
                                                if (deviceProps.LocationID.IDNode[0].Equals(listedItem.LocationID.IDNode[0])
                                                    && (deviceProps.LocationID.IDNode[1].Equals(listedItem.LocationID.IDNode[1])))
                                                {
                                                    // Find matching object in PLink object
                                                    foreach (CVTablePlink vtablePlink in GetPLinkDevicesMatchingSerialNumber(vtable, deviceProps.SerialNumber))
                                                    {
                                                        ushort systemNumberDefault = Functions.ToUInt16(GetSystemNumbering(deviceID, epn));

                                                        if (((vtablePlink.Type == (ushort)obj.Item1) && (vtablePlink.ID == systemNumberDefault)) || isAGroup)
                                                        {
                                                            uint deviceChanNum = listedItem.LocationID.IDNode[listedItem.LocationID.IDNode.Length - 1].ObjectID;
                                                            // Channel parity always applies here: epn 1 needs
                                                            // channel 0 and epn 2 needs channel 1, even for a
                                                            // group request.
                                                            if (((epn % 2 == 1 ? 0 : 1)) == deviceChanNum)
                                                            {
                                                                retObj = new CLocationID(listedItem.LocationID);
                                                                isFound = true;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    } // foreach UsbTransmitExp
                                    handled = true;
                                    break;
                                }
                            // USB expander receives apply the expander transmit rules to
                            // UsbReceiveExps.
                            case EDataType.EtUSBReceive:
                                {
                                    foreach (CUsbReceiveExp listedItem in subroom.AudioConfigurations[0].UsbReceiveExps)
                                    {
                                        if ((listedItem.LocationID.IDNode[0].ObjectID == timpID) || isAGroup)
                                        {
                                            foreach (CCP2USBExpanderDeviceProps deviceProps in kernel.CP2USBExpanderDevicePropsArray)
                                            {
                                                if (deviceProps.LocationID.IDNode[0].Equals(listedItem.LocationID.IDNode[0])
                                                    && (deviceProps.LocationID.IDNode[1].Equals(listedItem.LocationID.IDNode[1])))
                                                {
                                                    // Find matching object in PLink object
                                                    foreach (CVTablePlink vtablePlink in GetPLinkDevicesMatchingSerialNumber(vtable, deviceProps.SerialNumber))
                                                    {
                                                        ushort systemNumberDefault = Functions.ToUInt16(GetSystemNumbering(deviceID, epn));

                                                        if (((vtablePlink.Type == (ushort)obj.Item1) && (vtablePlink.ID == systemNumberDefault)) || isAGroup)
                                                        {
                                                            uint deviceChanNum = listedItem.LocationID.IDNode[listedItem.LocationID.IDNode.Length - 1].ObjectID;
                                                            // With epn 0 the parity test needs channel 1, since
                                                            // 0 is even.
                                                            if (((epn % 2 == 1 ? 0 : 1)) == deviceChanNum)
                                                            {
                                                                retObj = new CLocationID(listedItem.LocationID);
                                                                isFound = true;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    } // foreach UsbReceiveExp
                                    handled = true;
                                    break;
                                }
                            // 18Jan2016 - Add Cei Tech Beam Forming MicExpander functionality
                            case EDataType.EtCTBeamFormingMicrophone:
                                {
                                    // This beamforming variant differs from
                                    // EtBeamFormingMicrophone only in its collection, its
                                    // device-properties list kernel.CTBeamForm2DeviceProps and its
                                    // zone numbering.
                                    foreach (CCTBeamFormingMicrophone listedItem in subroom.AudioConfigurations[0].CTBeamformingMicrophones)
                                    {
                                        if ((epn == 0) || (listedItem.LocationID.IDNode[0].ObjectID == locationID.IDNode[0].ObjectID))
                                        {
                                            // Find matching object in temporaty CTBeamFormingAudioConfigProps
                                            foreach (CCTBeamForm2DeviceProps deviceProps in kernel.CTBeamForm2DeviceProps)
                                            {
                                                if (deviceProps.LocationID.IDNode[0].Equals(listedItem.LocationID.IDNode[0])
                                                    && (deviceProps.LocationID.IDNode[1].Equals(listedItem.LocationID.IDNode[1])))
                                                {
                                                    // Find matching object in PLink object
                                                    foreach (CVTablePlink vtablePlink in GetPLinkDevicesMatchingSerialNumber(vtable, deviceProps.SerialNumber))
                                                    {
                                                        uint systemNumberDefault = Functions.ToUInt32(GetSystemNumbering(deviceID, epn));

                                                        // As before, a group request accepts the first PLink
                                                        // entry for the serial number.
                                                        if (((vtablePlink.Type == (ushort)obj.Item1) && (vtablePlink.ID == systemNumberDefault)) || isAGroup)
                                                        {
                                                            var etemp = obj.Item2;
                                                            switch (etemp)
                                                            {
                                                                case EDataType.EtFilter:
                                                                    {
                                                                        int filternum = GetFilterIndexFromBlockNumber(ept, bn);
                                                                        retObj = new CLocationID(listedItem.Filter[filternum].LocationID);
                                                                    }
                                                                    break;
                                                                case EDataType.EtGate:
                                                                    if (pn == 5)
                                                                    {
                                                                        retObj = new CLocationID(listedItem.LocationID);
                                                                    }
                                                                    else
                                                                    {
                                                                        retObj = new CLocationID(listedItem.Gate.LocationID);
                                                                    }
                                                                    break;
                                                                case EDataType.EtNoiseCancellation:
                                                                    retObj = new CLocationID(listedItem.NoiseCancellation.LocationID);
                                                                    break;
                                                                case EDataType.EtBFZone:
                                                                    // Here pn 2 to 7 select BFZone[0] to BFZone[5],
                                                                    // three lower than in EtBeamFormingMicrophone: pn 5
                                                                    // gives BFZone[3]. Any other pn returns the
                                                                    // microphone itself.
                                                                    switch (pn)
                                                                    {
                                                                        case 2: retObj = new CLocationID(listedItem.BFZone[0].LocationID); break;
                                                                        case 3: retObj = new CLocationID(listedItem.BFZone[1].LocationID); break;
                                                                        case 4: retObj = new CLocationID(listedItem.BFZone[2].LocationID); break;
                                                                        case 5: retObj = new CLocationID(listedItem.BFZone[3].LocationID); break;
                                                                        case 6: retObj = new CLocationID(listedItem.BFZone[4].LocationID); break;
                                                                        case 7: retObj = new CLocationID(listedItem.BFZone[5].LocationID); break;
                                                                        default: retObj = new CLocationID(listedItem.LocationID); break;
                                                                    }
                                                                    break;
                                                                default:
                                                                    retObj = new CLocationID(listedItem.LocationID);
                                                                    break;
                                                            }
                                                            isFound = true;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    } // foreach CCTBeamFormingMicrophone
                                    handled = true;
                                    break;
                                }
                            // 08FEB2016 - Add Cei Tech Beam Forming Microphone
                            case EDataType.EtCTHBeamFormingMicrophone:
                                {
                                    // Uses the same three-stage search as the previous case, over
                                    // CTHBeamformingMicrophones with
                                    // kernel.CTHBeamForm2DeviceProps.
                                    foreach (CCTHBeamFormingMicrophone listedItem in subroom.AudioConfigurations[0].CTHBeamformingMicrophones)
                                    {
                                        if ((epn == 0) || (listedItem.LocationID.IDNode[0].ObjectID == locationID.IDNode[0].ObjectID))
                                        {
                                            // Find matching object in temporaty CTHBeamFormingAudioConfigProps
                                            foreach (CCTHBeamForm2DeviceProps deviceProps in kernel.CTHBeamForm2DeviceProps)
                                            {
                                                if (deviceProps.LocationID.IDNode[0].Equals(listedItem.LocationID.IDNode[0])
                                                    && (deviceProps.LocationID.IDNode[1].Equals(listedItem.LocationID.IDNode[1])))
                                                {
                                                    // Find matching object in PLink object
                                                    foreach (CVTablePlink vtablePlink in GetPLinkDevicesMatchingSerialNumber(vtable, deviceProps.SerialNumber))
                                                    {
                                                        uint systemNumberDefault = Functions.ToUInt32(GetSystemNumbering(deviceID, epn));

                                                        if (((vtablePlink.Type == (ushort)obj.Item1) && (vtablePlink.ID == systemNumberDefault)) || isAGroup)
                                                        {
                                                            var etemp = obj.Item2;
                                                            switch (etemp)
                                                            {
                                                                case EDataType.EtFilter:
                                                                    {
                                                                        int filternum = GetFilterIndexFromBlockNumber(ept, bn);
                                                                        retObj = new CLocationID(listedItem.Filter[filternum].LocationID);
                                                                    }
                                                                    break;
                                                                case EDataType.EtGate:
                                                                    // The pn 5 rule for gates is kept in this variant as
                                                                    // well.
                                                                    if (pn == 5)
                                                                    {
                                                                        retObj = new CLocationID(listedItem.LocationID);
                                                                    }
                                                                    else
                                                                    {
                                                                        retObj = new CLocationID(listedItem.Gate.LocationID);
                                                                    }
                                                                    break;
                                                                case EDataType.EtNoiseCancellation:
                                                                    retObj = new CLocationID(listedItem.NoiseCancellation.LocationID);
                                                                    break;
                                                                case EDataType.EtBFZone:
                                                                    // Zones use the pn 2 to 7 numbering of the previous
                                                                    // case: pn 2 gives BFZone[0] and pn 7 gives
                                                                    // BFZone[5].
                                                                    switch (pn)
                                                                    {
                                                                        case 2: retObj = new CLocationID(listedItem.BFZone[0].LocationID); break;
                                                                        case 3: retObj = new CLocationID(listedItem.BFZone[1].LocationID); break;
                                                                        case 4: retObj = new CLocationID(listedItem.BFZone[2].LocationID); break;
                                                                        case 5: retObj = new CLocationID(listedItem.BFZone[3].LocationID); break;
                                                                        case 6: retObj = new CLocationID(listedItem.BFZone[4].LocationID); break;
                                                                        case 7: retObj = new CLocationID(listedItem.BFZone[5].LocationID); break;
                                                                        default: retObj = new CLocationID(listedItem.LocationID); break;
                                                                    }
                                                                    break;
                                                                default:
                                                                    retObj = new CLocationID(listedItem.LocationID);
                                                                    break;
                                                            }
                                                            isFound = true;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    } // foreach CCTHBeamFormingMicrophone
                                    handled = true;
                                    break;
                                }
                            // 16Mar2016 - Add Cei Tech Beam Forming Microphone
                            case EDataType.EtCTDBeamFormingMicrophone:
                                {
                                    // Uses the same three-stage search over
                                    // CTDBeamformingMicrophones, with device properties from
                                    // kernel.CTDanteBeamForm2DeviceProps.
                                    foreach (CCTDBeamFormingMicrophone listedItem in subroom.AudioConfigurations[0].CTDBeamformingMicrophones)
                                    {
                                        if ((epn == 0) || (listedItem.LocationID.IDNode[0].ObjectID == locationID.IDNode[0].ObjectID))
                                        {
                                            // Find matching object in temporaty CTDBeamFormingAudioConfigProps
                                            foreach (CCTDanteBeamForm2DeviceProps deviceProps in kernel.CTDanteBeamForm2DeviceProps)
                                            {
                                                if (deviceProps.LocationID.IDNode[0].Equals(listedItem.LocationID.IDNode[0])
                                                    && (deviceProps.LocationID.IDNode[1].Equals(listedItem.LocationID.IDNode[1])))
                                                {
                                                    // Find matching object in PLink object
                                                    foreach (CVTablePlink vtablePlink in GetPLinkDevicesMatchingSerialNumber(vtable, deviceProps.SerialNumber))
                                                    {
                                                        uint systemNumberDefault = Functions.ToUInt32(GetSystemNumbering(deviceID, epn));

                                                        if (((vtablePlink.Type == (ushort)obj.Item1) && (vtablePlink.ID == systemNumberDefault)) || isAGroup)
                                                        {
                                                            var etemp = obj.Item2;
                                                            switch (etemp)
                                                            {
                                                                case EDataType.EtFilter:
                                                                    {
                                                                        int filternum = GetFilterIndexFromBlockNumber(ept, bn);
                                                                        retObj = new CLocationID(listedItem.Filter[filternum].LocationID);
                                                                    }
                                                                    break;
                                                                case EDataType.EtGate:
                                                                    if (pn == 5)
                                                                    {
                                                                        retObj = new CLocationID(listedItem.LocationID);
                                                                    }
                                                                    else
                                                                    {
                                                                        retObj = new CLocationID(listedItem.Gate.LocationID);
                                                                    }
                                                                    break;
                                                                case EDataType.EtNoiseCancellation:
                                                                    retObj = new CLocationID(listedItem.NoiseCancellation.LocationID);
                                                                    break;
                                                                case EDataType.EtBFZone:
                                                                    // Zones here use pn 5 to 10 like
                                                                    // EtBeamFormingMicrophone: pn 10 gives BFZone[5],
                                                                    // and pn 2 returns the microphone itself.
                                                                    switch (pn)
                                                                    {
                                                                        case 5: retObj = new CLocationID(listedItem.BFZone[0].LocationID); ; break;
                                                                        case 6: retObj = new CLocationID(listedItem.BFZone[1].LocationID); break;
                                                                        case 7: retObj = new CLocationID(listedItem.BFZone[2].LocationID); break;
                                                                        case 8: retObj = new CLocationID(listedItem.BFZone[3].LocationID); break;
                                                                        case 9: retObj = new CLocationID(listedItem.BFZone[4].LocationID); break;
                                                                        case 10: retObj = new CLocationID(listedItem.BFZone[5].LocationID); break;
                                                                        default: retObj = new CLocationID(listedItem.LocationID); break;
                                                                    }
                                                                    break;
                                                                default:
                                                                    retObj = new CLocationID(listedItem.LocationID);
                                                                    break;
                                                            }
                                                            isFound = true;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    } // foreach CCTDBeamFormingMicrophone
                                    handled = true;
                                    break;
                                }
                            // 04JUL2016 - Added Speaker Output Beam Forming Madi rs 232
                            case EDataType.EtCTSpeakerOutput:
                                {
                                    // Speaker outputs of this family share
                                    // kernel.CTBeamForm2DeviceProps with EtCTBeamFormingMicrophone
                                    // and add a channel-name check against the PLink entry.
                                    foreach (CCTSpeakerOutput listedItem in subroom.AudioConfigurations[0].CTSpeakerOutput)
                                    {
                                        if ((epn == 0) || (listedItem.LocationID.IDNode[0].ObjectID == locationID.IDNode[0].ObjectID))
                                        {
                                            // Find matching object in temporaty CTBeamFormingAudioConfigProps
                                            foreach (CCTBeamForm2DeviceProps deviceProps in kernel.CTBeamForm2DeviceProps)
                                            {
                                                if (deviceProps.LocationID.IDNode[0].Equals(listedItem.LocationID.IDNode[0])
                                                    && (deviceProps.LocationID.IDNode[1].Equals(listedItem.LocationID.IDNode[1])))
                                                {
                                                    // Find matching object in PLink object
                                                    foreach (CVTablePlink vtablePlink in GetPLinkDevicesMatchingSerialNumber(vtable, deviceProps.SerialNumber))
                                                    {
                                                        uint systemNumberDefault = Functions.ToUInt32(GetSystemNumbering(deviceID, epn));

                                                        // The name test sits outside the isAGroup
                                                        // alternative, so even a group request needs
                                                        // vtablePlink.Name to equal listedItem.ChannelName.
                                                        // The == operator compares the two strings by value.
                                                        if ((((vtablePlink.Type == (ushort)obj.Item1) && (vtablePlink.ID == systemNumberDefault)) || isAGroup) && vtablePlink.Name == listedItem.ChannelName)
                                                        {
                                                            EDataType etemp = obj.Item2;
                                                            // Only a filter has a sub-object here. Every other
                                                            // Item2 returns the speaker output itself.
                                                            if (etemp == EDataType.EtFilter)
                                                            {
                                                                int filternum = GetFilterIndexFromBlockNumber(ept, bn);
                                                                retObj = new CLocationID(listedItem.Filter[filternum].LocationID);
                                                            }
                                                            else
                                                            {
                                                                retObj = new CLocationID(listedItem.LocationID);
                                                            }
                                                            isFound = true;
                                                            break;
                                                        }
                                                    }
                                                }
                                                // These isFound checks carry the match out of the
                                                // device-properties loop and then out of the item
                                                // loop, so the first qualifying entry is the one
                                                // returned.
                                                if (isFound)
                                                    break;
                                            }
                                        }
                                        if (isFound)
                                            break;
                                    } // foreach CCTSpeaker Output
                                    handled = true;
                                    break;
                                }
                            // 08FEB2016 - Added Speaker Output Beam Forming Microphone
                            case EDataType.EtCTHSpeakerOutput:
                                {
                                    // Mirrors EtCTSpeakerOutput over CTHSpeakerOutput, with device
                                    // properties from kernel.CTHBeamForm2DeviceProps.
                                    foreach (CCTHSpeakerOutput listedItem in subroom.AudioConfigurations[0].CTHSpeakerOutput)
                                    {
                                        if ((epn == 0) || (listedItem.LocationID.IDNode[0].ObjectID == locationID.IDNode[0].ObjectID))
                                        {
                                            // Find matching object in temporaty CTHBeamFormingAudioConfigProps
                                            foreach (CCTHBeamForm2DeviceProps deviceProps in kernel.CTHBeamForm2DeviceProps)
                                            {
                                                if (deviceProps.LocationID.IDNode[0].Equals(listedItem.LocationID.IDNode[0])
                                                    && (deviceProps.LocationID.IDNode[1].Equals(listedItem.LocationID.IDNode[1])))
                                                {
                                                    // Find matching object in PLink object
                                                    foreach (CVTablePlink vtablePlink in GetPLinkDevicesMatchingSerialNumber(vtable, deviceProps.SerialNumber))
                                                    {
                                                        uint systemNumberDefault = Functions.ToUInt32(GetSystemNumbering(deviceID, epn));

                                                        // A group request must still match on channel name,
                                                        // exactly as in EtCTSpeakerOutput.
                                                        if ((((vtablePlink.Type == (ushort)obj.Item1) && (vtablePlink.ID == systemNumberDefault)) || isAGroup) && vtablePlink.Name == listedItem.ChannelName)
                                                        {
                                                            EDataType etemp = obj.Item2;
                                                            if (etemp == EDataType.EtFilter)
                                                            {
                                                                int filternum = GetFilterIndexFromBlockNumber(ept, bn);
                                                                retObj = new CLocationID(listedItem.Filter[filternum].LocationID);
                                                            }
                                                            else
                                                            {
                                                                retObj = new CLocationID(listedItem.LocationID);
                                                            }
                                                            isFound = true;
                                                            break;
                                                        }
                                                    }
                                                }
                                                if (isFound)
                                                    break;
                                            }
                                        }
                                        // Without this check, the item loop would go on to later
                                        // speaker outputs after a match.
                                        if (isFound)
                                            break;
                                    } // foreach CCTHSpeaker Output
                                    handled = true;
                                    break;
                                }
                            // EtGatingGroup scans the same GatingGroupPropsObjs as
                            // EtGatingGroupProps, but matches by channel and device node instead
                            // of by GatingGroupID.
                            case EDataType.EtGatingGroup:
                                {
                                    foreach (CGatingGroupProps listedItem in subroom.AudioConfigurations[0].GatingGroupPropsObjs)
                                    {
                                        // Here epn 2 needs a last IDNode ObjectID of 1, whereas
                                        // EtGatingGroupProps would need GatingGroupID 2.
                                        uint deviceChanNum = listedItem.LocationID.IDNode[listedItem.LocationID.IDNode.Length - 1].ObjectID;
                                        if ((epn == 0) || ((((long)deviceChanNum == (epn - 1)) && (locationID.IDNode[0].ObjectID == listedItem.LocationID.IDNode[0].ObjectID))))
                                        {
                                            retObj = new CLocationID(listedItem.LocationID);
                                            isFound = true;
                                            break;
                                        }

                                    } // foreach GatingGrouProps
                                    handled = true;
                                    break;
                                }
                            // DanteInput and DanteOutput items return their own location, and
                            // Item2 is not consulted.
                            case EDataType.EtDanteInput:
                                {
                                    foreach (CDanteInput listedItem in subroom.AudioConfigurations[0].DanteInput)
                                    {
                                        // epn 0 takes the first input in the list, otherwise the
                                        // one-based channel on the requesting device.
                                        uint deviceChanNum = listedItem.LocationID.IDNode[listedItem.LocationID.IDNode.Length - 1].ObjectID;
                                        if ((epn == 0) || ((((long)deviceChanNum == (epn - 1)) && (locationID.IDNode[0].ObjectID == listedItem.LocationID.IDNode[0].ObjectID))))
                                        {
                                            retObj = new CLocationID(listedItem.LocationID);
                                            isFound = true;
                                            break;
                                        }
                                    } // foreach Dante Receive
                                    handled = true;
                                    break;
                                }
                            case EDataType.EtDanteOutput:
                                {
                                    foreach (CDanteOutput listedItem in subroom.AudioConfigurations[0].DanteOutput)
                                    {
                                        // Same rule as the input case over DanteOutput: epn 3
                                        // matches channel ObjectID 2.
                                        uint deviceChanNum = listedItem.LocationID.IDNode[listedItem.LocationID.IDNode.Length - 1].ObjectID;
                                        if ((epn == 0) || ((((long)deviceChanNum == (epn - 1)) && (locationID.IDNode[0].ObjectID == listedItem.LocationID.IDNode[0].ObjectID))))
                                        {
                                            retObj = new CLocationID(listedItem.LocationID);
                                            isFound = true;
                                            break;
                                        }
                                    } // foreach Dante Output
                                    handled = true;
                                    break;
                                }
                            // Output reference properties use the one-based channel and
                            // device-node match over OutputRefCustomPropsArray.
                            case EDataType.EtOutputRefCustomProps:
                                {
                                    foreach (COutputRefCustomProps listedItem in subroom.AudioConfigurations[0].OutputRefCustomPropsArray)
                                    {
                                        // epn 1 matches the entry whose last IDNode ObjectID is 0.
                                        uint deviceChanNum = listedItem.LocationID.IDNode[listedItem.LocationID.IDNode.Length - 1].ObjectID;
                                        if ((epn == 0) || ((((long)deviceChanNum == (epn - 1)) && (locationID.IDNode[0].ObjectID == listedItem.LocationID.IDNode[0].ObjectID))))
                                        {
                                            retObj = new CLocationID(listedItem.LocationID);
                                            isFound = true;
                                            break;
                                        }
                                    } // foreach OutputRefCustomProps
                                    handled = true;
                                    break;
                                }
                            // This case reads the requesting device's own VoipBase and never the
                            // subroom, so its result is the same in every subroom. Without dev it
                            // does nothing: isFound and handled stay false, every subroom is
                            // visited in vain, and the method returns null.
                            case EDataType.EtVoipBase: // VoIP Line has no psub -> treat it as a TELCO
                                {
                                    // pn chooses between VoipConnections[0], VoipConnections[1],
                                    // VoipBase itself and, for pn 96, the device location. For
                                    // example, pn 14 gives VoipConnections[1], pn 50 gives
                                    // VoipBase and pn 93 gives VoipConnections[0]. Both connection
                                    // entries are indexed directly.
                                    if (dev != null)
                                    {
                                        // CP2 always has two VoipBase objects and 85 psub objects, 
                                        // With the implementation of diagnostics VoipBase object can be the subscription for a mute or a signal generator,
                                        // Subscription is invalid if we use serial numbering higher then 15
                                        // Difficult to tell which VoipBase object needs to be used.
                                        if (pn >= 1 && pn <= 4)  // Mute/GAUT AEC VoipBase (ch49), AGC ptr 1-4
                                        {
                                            retObj = new CLocationID(dev.VoipBase.VoipConnections[0].LocationID);
                                        }
                                        else if (pn >= 5 && pn <= 8)  // AEC VoipBase (ch49), AEC ptr 1 & 2
                                        {
                                            retObj = new CLocationID(dev.VoipBase.VoipConnections[1].LocationID);
                                        }
                                        else if (pn >= 9 && pn <= 13)  // AGC VoipBase (ch57), AGC ptr 1-4, UI PSUB numbering is wrong
                                        {
                                            retObj = new CLocationID(dev.VoipBase.VoipConnections[0].LocationID);
                                        }
                                        else if (pn >= 14 && pn <= 14)  // AGC VoipBase (ch57), AGC ptr 1-4, PSUB numbering is correct
                                        {
                                            retObj = new CLocationID(dev.VoipBase.VoipConnections[1].LocationID);
                                        }
                                        else if (pn >= 15 && pn <= 80)  // AEC Mute/SigGen VoipBase (ch49), ptr 5 - 70
                                        {
                                            retObj = new CLocationID(dev.VoipBase.LocationID);
                                        }
                                        else if (pn >= 81 && pn <= 84)  // AEC MuteGen VoipBase (ch49), ptr 1 - 4
                                        {
                                            retObj = new CLocationID(dev.VoipBase.VoipConnections[1].LocationID);
                                        }
                                        else if (pn >= 85 && pn <= 92)  // AEC Mute/SigGen VoipBase (ch48), ptr 5 - 12
                                        {
                                            retObj = new CLocationID(dev.VoipBase.LocationID);
                                        }
                                        else if (pn >= 93 && pn <= 93)  // AGC MuteGen VoipBase (ch56), ptr 1
                                        {
                                            retObj = new CLocationID(dev.VoipBase.VoipConnections[0].LocationID);
                                        }
                                        else if (pn >= 94 && pn <= 94)  // AGC MuteGen VoipBase (ch56), ptr 2
                                        {
                                            retObj = new CLocationID(dev.VoipBase.VoipConnections[1].LocationID);
                                        }
                                        else if (pn >= 95 && pn <= 95)  // AGC Mute/SigGen VoipBase (ch56), ptr 3-4
                                        {
                                            retObj = new CLocationID(dev.VoipBase.LocationID);
                                        }
                                        else if (pn >= 96 && pn <= 96)  // CTBeamForm2  MIDI FAD6
                                        {
                                            // pn 96 alone returns the device's own location rather
                                            // than an object under VoipBase.
                                            retObj = new CLocationID(dev.LocationID);
                                        }
                                        else if (pn >= 97 && pn <= 111) // AEC Mute/SigGen VoipBase FADs
                                        {
                                            retObj = new CLocationID(dev.VoipBase.LocationID);
                                        }
                                        else   // Other diagnostic locations with unknown PSUB #
                                        {
                                            // pn 0 and pn 112 or above also arrive here, so every
                                            // pn resolves to some location when dev is present.
                                            retObj = new CLocationID(dev.VoipBase.LocationID);
                                        }
                                        // isFound and handled are set for every pn, so the first
                                        // subroom visited ends the search.
                                        isFound = true;
                                        handled = true;
                                    }
                                    break;
                                }
                            //16Sep2019: CP2 Virtual Microphone delete button
                            case EDataType.EtVirtualMicrophone:
                                {
                                    // A virtual microphone reports a match with no location.
                                    // retObj stays null, so the method returns null with handled
                                    // true after the first subroom.
                                    isFound = true;
                                    handled = true;
                                    break;
                                }
                            case EDataType.EtVoipAudioConfigProps:
                                {
                                    // The phones come from dev.VoipBase rather than from the
                                    // subroom, so every subroom searches the same list and the
                                    // outcome does not depend on the room model.
                                    foreach (CVoipPhone listedItem in dev.VoipBase.VoipPhone)
                                    {
                                        // Phones match on their ID rather than on a location node:
                                        // epn 2 matches the phone with ID 1 on the requesting
                                        // device, and epn 0 takes the first phone.
                                        if ((epn == 0) || ((((long)listedItem.ID == (epn - 1)) && (locationID.IDNode[0].ObjectID == listedItem.LocationID.IDNode[0].ObjectID))))
                                        {
                                            retObj = new CLocationID(listedItem.LocationID);
                                            isFound = true;
                                            break;
                                        }
                                    } // foreach VoipPhone
                                    handled = true;
                                    break;
                                }
                            // 20141213 Skype: This might not be that obvious, but when user clicks on a VoIP connections, sometimes it is confused in C code, it thinks
                            // that a Skype line is selected. e.g:
                            //      Connection counts 94 
                            //      VOIP = Online 1-24
                            //          Skype = Online 41 or 83
                            case EDataType.EtSkypeAudioConfigProps:
                                {
                                    // Same rule over dev.VoipSkypeBase.VoipSkypePhone: epn 5
                                    // matches the phone whose ID is 4 and whose IDNode[0] ObjectID
                                    // equals the requesting device's.
                                    foreach (CVoipSkypePhone listedItem in dev.VoipSkypeBase.VoipSkypePhone)
                                    {
                                        if ((epn == 0) || ((((long)listedItem.ID == (epn - 1)) && (locationID.IDNode[0].ObjectID == listedItem.LocationID.IDNode[0].ObjectID))))
                                        {
                                            retObj = new CLocationID(listedItem.LocationID);
                                            isFound = true;
                                            break;
                                        }
                                    } // foreach VoipSkypePhone
                                    handled = true;
                                    break;
                                }

                            // Aux receives and transmits return the matching item itself, using
                            // the one-based epn channel match.
                            case EDataType.EtHuddleAuxReceive:
                                {
                                    foreach (CHuddleAuxReceive listedItem in subroom.AudioConfigurations[0].HuddleAuxReceives)
                                    {
                                        // epn 2 matches the aux receive whose last IDNode ObjectID
                                        // is 1.
                                        uint deviceChanNum = listedItem.LocationID.IDNode[listedItem.LocationID.IDNode.Length - 1].ObjectID;
                                        if ((epn == 0) || ((((long)deviceChanNum == (epn - 1)) && (locationID.IDNode[0].ObjectID == listedItem.LocationID.IDNode[0].ObjectID))))
                                        {
                                            retObj = new CLocationID(listedItem.LocationID);
                                            isFound = true;
                                            break;
                                        }
                                    } // foreach HuddleAuxIn Receive
                                    handled = true;
                                    break;
                                }
                            case EDataType.EtHuddleAuxTransmit:
                                {
                                    foreach (CHuddleAuxTransmit listedItem in subroom.AudioConfigurations[0].HuddleAuxTransmits)
                                    {
                                        // Same rule as the aux receive: epn 0 takes the first aux
                                        // transmit.
                                        uint deviceChanNum = listedItem.LocationID.IDNode[listedItem.LocationID.IDNode.Length - 1].ObjectID;
                                        if ((epn == 0) || ((((long)deviceChanNum == (epn - 1)) && (locationID.IDNode[0].ObjectID == listedItem.LocationID.IDNode[0].ObjectID))))
                                        {
                                            retObj = new CLocationID(listedItem.LocationID);
                                            isFound = true;
                                            break;
                                        }
                                    } // foreach HuddleAuxOut Transmit
                                    handled = true;
                                    break;
                                }
                            // Bluetooth receives and transmits follow the same item-only rule, and
                            // Item2 is ignored.
                            case EDataType.EtBluetoothReceive:
                                {
                                    foreach (CBluetoothReceive listedItem in subroom.AudioConfigurations[0].BluetoothReceives)
                                    {
                                        uint deviceChanNum = listedItem.LocationID.IDNode[listedItem.LocationID.IDNode.Length - 1].ObjectID;
                                        if ((epn == 0) || ((((long)deviceChanNum == (epn - 1)) && (locationID.IDNode[0].ObjectID == listedItem.LocationID.IDNode[0].ObjectID))))
                                        {
                                            retObj = new CLocationID(listedItem.LocationID);
                                            isFound = true;
                                            break;
                                        }
                                    } // Bluetooth Receive
                                    handled = true;
                                    break;
                                }
                            case EDataType.EtBluetoothTransmit:
                                {
                                    foreach (CBluetoothTransmit listedItem in subroom.AudioConfigurations[0].BluetoothTransmits)
                                    {
                                        // epn 1 matches the transmit on channel 0 of the
                                        // requesting device.
                                        uint deviceChanNum = listedItem.LocationID.IDNode[listedItem.LocationID.IDNode.Length - 1].ObjectID;
                                        if ((epn == 0) || ((((long)deviceChanNum == (epn - 1)) && (locationID.IDNode[0].ObjectID == listedItem.LocationID.IDNode[0].ObjectID))))
                                        {
                                            retObj = new CLocationID(listedItem.LocationID);
                                            isFound = true;
                                            break;
                                        }
                                    } // Bluetooth Transmit
                                    handled = true; 
                                    break;
                                }
                            // A line input returns its SignalGenerator when Item2 asks for one,
                            // and its own location otherwise.
                            case EDataType.EtHuddleLineIn:
                                {
                                    foreach (CHuddleLineInput listedItem in subroom.AudioConfigurations[0].HuddleLineInputs)
                                    {
                                        // The channel match follows the one-based rule: epn 3
                                        // needs last IDNode ObjectID 2.
                                        uint deviceChanNum = listedItem.LocationID.IDNode[listedItem.LocationID.IDNode.Length - 1].ObjectID;
                                        if ((epn == 0) || ((((long)deviceChanNum == (epn - 1)) && (locationID.IDNode[0].ObjectID == listedItem.LocationID.IDNode[0].ObjectID))))
                                        {
                                            if ((uint)obj.Item2 == (uint)EDataType.EtSignalGenerator)
                                            {
                                                retObj = new CLocationID(listedItem.SignalGenerator.LocationID);
                                            }
                                            else
                                            {
                                                retObj = new CLocationID(listedItem.LocationID);
                                            }
                                            isFound = true;
                                            break;
                                        }
                                    } // foreach HuddleLineInput
                                    handled = true; 
                                    break;
                                }
                            // Huddle microphones follow the microphone mapping without a delay
                            // sub-object, and keep the pn 5 gate rule.
                            case EDataType.EtHuddleMic:
                                {
                                    foreach (CHuddleMicrophone listedItem in subroom.AudioConfigurations[0].HuddleMicrophones)
                                    {
                                        // epn 0 takes the first huddle microphone regardless of
                                        // device.
                                        uint deviceChanNum = listedItem.LocationID.IDNode[listedItem.LocationID.IDNode.Length - 1].ObjectID;
                                        if ((epn == 0) || ((((long)deviceChanNum == (epn - 1)) && (locationID.IDNode[0].ObjectID == listedItem.LocationID.IDNode[0].ObjectID))))
                                        {
                                            var etemp = obj.Item2;
                                            switch (etemp)
                                            {
                                                case EDataType.EtGate:
                                                    // pn 5 returns the microphone itself; any other pn
                                                    // returns its Gate.
                                                    if (pn == 5)
                                                    {
                                                        retObj = new CLocationID(listedItem.LocationID);
                                                    }
                                                    else
                                                    {
                                                        retObj = new CLocationID(listedItem.Gate.LocationID);
                                                    }
                                                    break;
                                                case EDataType.EtFilter:
                                                    int filternum = GetFilterIndexFromBlockNumber(ept, bn);
                                                    retObj = new CLocationID(listedItem.Filter[filternum].LocationID);
                                                    break;
                                                case EDataType.EtAGC:
                                                    retObj = new CLocationID(listedItem.AGC.LocationID);
                                                    break;
                                                case EDataType.EtNoiseCancellation:
                                                    retObj = new CLocationID(listedItem.NoiseCancellation.LocationID);
                                                    break;
                                                case EDataType.EtSignalGenerator:
                                                    retObj = new CLocationID(listedItem.SignalGenerator.LocationID);
                                                    break;
                                                default:
                                                    retObj = new CLocationID(listedItem.LocationID);
                                                    break;
                                            }
                                            isFound = true;
                                            break;
                                        }
                                    } // foreach HuddleMicrophone
                                    handled = true; 
                                    break;
                                }
                            // Huddle outputs offer the graphic equalizer and limiter. pn 1 gives
                            // the whole equalizer and pn 2 to 11 give bands 0 to 9; other pn
                            // values assign nothing.
                            case EDataType.EtHuddleOutput:
                                {
                                    foreach (CHuddleOutput listedItem in subroom.AudioConfigurations[0].HuddleOutputs)
                                    {
                                        // epn 2 matches the huddle output on channel 1 of the
                                        // requesting device.
                                        uint deviceChanNum = listedItem.LocationID.IDNode[listedItem.LocationID.IDNode.Length - 1].ObjectID;
                                        if ((epn == 0) || ((((long)deviceChanNum == (epn - 1)) && (locationID.IDNode[0].ObjectID == listedItem.LocationID.IDNode[0].ObjectID))))
                                        {
                                            var etemp = obj.Item2;
                                            switch (etemp)
                                            {
                                                case EDataType.EtHuddleEQ: // Group 2 in table
                                                    switch (pn)
                                                    {
                                                        case 1:  /* subscription for whole object */
                                                            retObj = new CLocationID(listedItem.GraphicEqualizer.LocationID);
                                                            break;
                                                        case 2: retObj = new CLocationID(listedItem.GraphicEqualizer.EQBand[0].LocationID); break;
                                                        case 3: retObj = new CLocationID(listedItem.GraphicEqualizer.EQBand[1].LocationID); break;
                                                        case 4: retObj = new CLocationID(listedItem.GraphicEqualizer.EQBand[2].LocationID); break;
                                                        case 5: retObj = new CLocationID(listedItem.GraphicEqualizer.EQBand[3].LocationID); break;
                                                        case 6: retObj = new CLocationID(listedItem.GraphicEqualizer.EQBand[4].LocationID); break;
                                                        case 7: retObj = new CLocationID(listedItem.GraphicEqualizer.EQBand[5].LocationID); break;
                                                        case 8: retObj = new CLocationID(listedItem.GraphicEqualizer.EQBand[6].LocationID); break;
                                                        case 9: retObj = new CLocationID(listedItem.GraphicEqualizer.EQBand[7].LocationID); break;
                                                        case 10: retObj = new CLocationID(listedItem.GraphicEqualizer.EQBand[8].LocationID); break;
                                                        case 11: retObj = new CLocationID(listedItem.GraphicEqualizer.EQBand[9].LocationID); break;
                                                    }
                                                    break;
                                                case EDataType.EtHuddleLimiter: // Group 3 in table
                                                    retObj = new CLocationID(listedItem.Limiter.LocationID);
                                                    break;
                                                default:
                                                    retObj = new CLocationID(listedItem.LocationID);
                                                    break;
                                            }
                                            isFound = true;
                                            break;
                                        }
                                    } // foreach HuddleOutput
                                    handled = true;
                                    break;
                                }
                            // Huddle processing blocks expose filter, delay and HuddleCompressor.
                            // The compressor here is selected by EtHuddleCompressor, not by
                            // EtCompressor.
                            case EDataType.EtHuddleProcBlock:
                                {
                                    foreach (CHuddleProcBlock listedItem in subroom.AudioConfigurations[0].HuddleProcBlocks)
                                    {
                                        uint deviceChanNum = listedItem.LocationID.IDNode[listedItem.LocationID.IDNode.Length - 1].ObjectID;
                                        if ((epn == 0) || ((((long)deviceChanNum == (epn - 1)) && (locationID.IDNode[0].ObjectID == listedItem.LocationID.IDNode[0].ObjectID))))
                                        {
                                            var etemp = obj.Item2;
                                            switch (etemp)
                                            {
                                                case EDataType.EtFilter:
                                                    // The filter index comes from ept and bn as in the
                                                    // other filter branches.
                                                    var filternum = GetFilterIndexFromBlockNumber(ept, bn);
                                                    retObj = new CLocationID(listedItem.Filter[filternum].LocationID);
                                                    break;
                                                case EDataType.EtDelayObject:
                                                    retObj = new CLocationID(listedItem.DelayObject.LocationID);
                                                    break;
                                                case EDataType.EtHuddleCompressor:
                                                    retObj = new CLocationID(listedItem.HuddleCompressor.LocationID);
                                                    break;
                                                default:
                                                    retObj = new CLocationID(listedItem.LocationID);
                                                    break;
                                            }
                                            isFound = true;
                                            break;
                                        }
                                    } // HuddleProcBlock
                                    handled = true;
                                    break;
                                }
                            // Huddle speakers use the huddle output mapping over
                            // HuddleSpeakerOutputs: pn 3 gives EQBand[1], and pn 12 assigns
                            // nothing.
                            case EDataType.EtHuddleSpeaker:
                                {
                                    foreach (CHuddleSpeakerOutput listedItem in subroom.AudioConfigurations[0].HuddleSpeakerOutputs)
                                    {
                                        // epn 1 matches the huddle speaker on channel 0.
                                        uint deviceChanNum = listedItem.LocationID.IDNode[listedItem.LocationID.IDNode.Length - 1].ObjectID;
                                        if ((epn == 0) || ((((long)deviceChanNum == (epn - 1)) && (locationID.IDNode[0].ObjectID == listedItem.LocationID.IDNode[0].ObjectID))))
                                        {
                                            var etemp = obj.Item2;
                                            switch (etemp)
                                            {
                                                case EDataType.EtHuddleEQ: // Group 2 in table
                                                    switch (pn)
                                                    {
                                                        case 1:  /* subscription for whole object */
                                                            retObj = new CLocationID(listedItem.GraphicEqualizer.LocationID);
                                                            break;
                                                        case 2: retObj = new CLocationID(listedItem.GraphicEqualizer.EQBand[0].LocationID); break;
                                                        case 3: retObj = new CLocationID(listedItem.GraphicEqualizer.EQBand[1].LocationID); break;
                                                        case 4: retObj = new CLocationID(listedItem.GraphicEqualizer.EQBand[2].LocationID); break;
                                                        case 5: retObj = new CLocationID(listedItem.GraphicEqualizer.EQBand[3].LocationID); break;
                                                        case 6: retObj = new CLocationID(listedItem.GraphicEqualizer.EQBand[4].LocationID); break;
                                                        case 7: retObj = new CLocationID(listedItem.GraphicEqualizer.EQBand[5].LocationID); break;
                                                        case 8: retObj = new CLocationID(listedItem.GraphicEqualizer.EQBand[6].LocationID); break;
                                                        case 9: retObj = new CLocationID(listedItem.GraphicEqualizer.EQBand[7].LocationID); break;
                                                        case 10: retObj = new CLocationID(listedItem.GraphicEqualizer.EQBand[8].LocationID); break;
                                                        case 11: retObj = new CLocationID(listedItem.GraphicEqualizer.EQBand[9].LocationID); break;
                                                    }
                                                    break;
                                                case EDataType.EtHuddleLimiter: // Group 3 in table
                                                    retObj = new CLocationID(listedItem.Limiter.LocationID);
                                                    break;
                                                default:
                                                    retObj = new CLocationID(listedItem.LocationID);
                                                    break;
                                            }
                                            isFound = true;
                                            break;
                                        }
                                    } // HuddleSpeakerOutput
                                    handled = true; 
                                    break;
                                }
                            // These types are recognised but resolve to no location. The case sets
                            // neither handled nor isFound, so every subroom is visited and the
                            // method returns null with handled false.
                            case EDataType.EtUndefined:
                            case EDataType.EtGDIOInput:
                            case EDataType.EtGDIOOutput:
                            case EDataType.EtMChannelRouting: // CP2: Button Group
                            case EDataType.EtConferenceButton:
                            case EDataType.EtMStandardMic:
                            case EDataType.EtMultiFader:
                            case EDataType.EtActiveRouting: // electronically controlled switch GPO/GPI
                            case EDataType.EtActiveRouterBlocker:
                            case EDataType.EtActiveRoutingDevice:
                            case EDataType.EtMChannelRoutingStatus:
                            case EDataType.EtMStandardMicIndicators:
                            case EDataType.EtCTControlInputs:
                            case EDataType.EtCTControlOutputs:
                                break;
                            // Any Item1 not covered above is reported through
                            // ThrowNotImplementedException with the type name and LogLevel.Fatal.
                            // If that call returns, handled stays false for this subroom and the
                            // search continues.
                            default:
                                ThrowNotImplementedException("GetRoomrLocationIdFromEPA", MyFormat("EObject {0} not implemented", obj.Item1.ToString()), LogLevel.Fatal);
                                break;
                        } // switch eObject

                        // A match in this subroom stops the subroom loop, and the check below
                        // stops the room loop, so no later subroom or room can replace the result.
                        if (isFound)
                            break;
                    } //foreach subroom
                    if (isFound)
                        break;
                } // foreach Roomr  
            }
            // The value returned is the new CLocationID made for the match, or null. Since null
            // comes back both for unhandled types and for handled types with no match, callers
            // need handled as well.
            return retObj;
        }
    } // class EPPT2RoomRCommon
}
