/*
 * Maps a device, its ept, epn, bn and pn numbers and a pair of data types onto the CLocationID of
 * one audio object held in the kernel's physical rooms. GetRoomrLocationIdFromEPA walks each
 * physical room and subroom and uses the first data type to pick a list in the subroom's first
 * audio configuration. It selects an element of that list by epn and the device's root location
 * node, then uses the second data type with pn or bn to choose the element's own location or one
 * of its parts. A few types go instead through the kernel's device property lists and the vtable
 * plinks that GetPLinkDevicesMatchingSerialNumber gathers by serial number. A shared found flag
 * stops every loop after the first subroom that yields a match, and the handled out flag tells the
 * caller whether the first type was one this method resolves.
 */
using System;
using System.Collections.Generic;
using RmrProtocol_V10;
using Slf;


namespace SellaTia
{
    public partial class EPPT2RoomRCommon
    {
        
        /// <summary>
        /// Returns null either when nothing matches or when the matched case leaves locID unset, so
        /// handled is the only way to tell these apart from a type the method does not recognise.
        /// If the kernel has no physical rooms or none has subrooms, no case runs at all, and even
        /// types that never read the room, such as ECP2_VOIP_BASE, return null with handled false.
        /// In most list cases epn counts from one and zero acts as a wildcard; isAGroup is read
        /// only by the ECP2_DIALOG20 case and vtable only by the plink lookups.
        /// </summary>
        internal CLocationID GetRoomrLocationIdFromEPA(CKernel kernel, CVTable vtable, bool isAGroup, UInt16 ept, UInt16 epn, decimal bn, UInt16 pn, CTimpDeviceProps dev, Tuple<Constants.EDataType, Constants.EDataType> obj, out bool handled)
        {
           // Only ever set to true, inside recognised cases, and never reset; since obj.Item1 is
           // the same in every subroom, its final value depends on that type alone.
           handled = false;
            // Stays null unless a case assigns it; several cases set found while leaving it null.
            CLocationID locID = null;
            // Set by a case on its first match and tested after each subroom so that both outer
            // loops stop; a case's own break only leaves its innermost loop.
            bool found = false;

            // Rooms and subrooms are searched in collection order, so when two subrooms could both
            // match, the earlier one in kernel.PhysicalRooms decides the result.
            foreach( CPhysicalRoom phyRoom in kernel.PhysicalRooms)

            {

                foreach(CSubroom subRoom in phyRoom.Subrooms)
                {

                    // Every case that reads the subroom looks only at AudioConfigurations[0];
                    // other configurations of a subroom are never searched.
                    switch (obj.Item1)
                    {

                        // Recognised but not resolved: handled stays false, locID stays null, and
                        // the loops pass through every subroom without effect.
                        case Constants.EDataType.ECP2_NONE:
                        case Constants.EDataType.ECP2_LOGIC_INPUT:
                        case Constants.EDataType.ECP2_LOGIC_OUTPUT:
                        case Constants.EDataType.ECP2_VOIP_SK55_TRANSMIT:
                        case Constants.EDataType.ECP2_VOIP_SK55_RECEIVE:
                        case Constants.EDataType.ECP2_VOIP_SKM_R50_TRANSMIT:
                        case Constants.EDataType.ECP2_VOIP_SKM_R50_RECEIVE:
                        case Constants.EDataType.ECP2_BEAMFORMING: 
                            break;

                        // The list cases share one pattern: the last IDNode ObjectID of an element
                        // is its index, the element is accepted when epn is 0 or when that index
                        // equals epn minus one and its first IDNode ObjectID equals the device's,
                        // and obj.Item2 then picks the location.
                        case Constants.EDataType.ECP2_AUTO_MIXER_AUDIO_RACK:
                            handled = true;
                            // Standard microphones of the rack; an empty list simply yields no
                            // match in this subroom and the search moves on to the next one.
                            foreach (CStandardMicrophone mic in subRoom.AudioConfigurations[0].StandardMicrophone)
                            {
                                // The last node of the location path is the element's index within
                                // its device, while the first node identifies the device it
                                // belongs to.
                                uint devIndex = mic.LocationID.IDNode[mic.LocationID.IDNode.Length - 1].ObjectID;

                                // With epn 0 the device test is skipped as well, so the first
                                // microphone of the first searched subroom is taken whatever dev
                                // is. Example: epn 3 accepts a microphone whose last node is 2 and
                                // whose root ObjectID equals dev's root ObjectID. epn is widened
                                // to int before the subtraction, and the test only runs when epn
                                // is not 0.
                                if (epn == 0 || ((devIndex == epn - 1) && dev.LocationID.IDNode[0].ObjectID == mic.LocationID.IDNode[0].ObjectID))
                                {
                                    switch (obj.Item2)
                                    {
                                        // obj.Item2 selects which part of the microphone the
                                        // location points to; any type not listed returns the
                                        // microphone's own location.
                                        case Constants.EDataType.ECP2_AGC: locID = mic.AGC.LocationID; break;
                                        case Constants.EDataType.ECP2_FILTER:
                                            // GetFilterIndexFromBlockNumber turns ept and bn into
                                            // an index into Filter; that index is not
                                            // range-checked here before use.
                                            int filterIndex = GetFilterIndexFromBlockNumber(ept, bn);
                                            locID = mic.Filter[filterIndex].LocationID; break;
                                        case Constants.EDataType.ECP2_GATE: 
                                            // pn 5 on a gate addresses the microphone object
                                            // itself rather than its gate child; every other pn
                                            // returns the gate.
                                            if(pn == 5)
                                                locID = mic.LocationID;
                                            else
                                                locID = mic.Gate.LocationID; 
                                            break;
                                        case Constants.EDataType.ECP2_SIGNAL_GENERATOR: locID = mic.SignalGenerator.LocationID; break;
                                        default: locID = mic.LocationID; break;
                                    }
                                    found = true;
                                    // Leaves only the microphone loop; the switch break that
                                    // follows ends the case and the found test then ends the
                                    // subroom and room loops.
                                    break;
                                }
                            }
                            break;
                        // Outputs and speaker outputs resolve the same set of parts, including the
                        // ten graphic equalizer bands, from their own lists.
                        case Constants.EDataType.ECP2_AUDIO_OUTPUT:
                            handled = true;
                            foreach (COutput spout in subRoom.AudioConfigurations[0].Outputs)
                            {
                                uint devIndex = spout.LocationID.IDNode[spout.LocationID.IDNode.Length - 1].ObjectID;

                                // Same index rule as the microphone case: epn 1 matches the output
                                // whose last node is 0 on the requested device, and epn 0 takes
                                // the first output found.
                                if (epn == 0 || ((devIndex == epn - 1) && dev.LocationID.IDNode[0].ObjectID == spout.LocationID.IDNode[0].ObjectID))
                                {
                                    switch (obj.Item2)
                                    {
                                        case Constants.EDataType.ECP2_DELAY: locID = spout.Delay.LocationID; break;
                                        case Constants.EDataType.ECP2_FILTER:
                                            int filterIndex = GetFilterIndexFromBlockNumber(ept, bn);
                                            locID = spout.Filter[filterIndex].LocationID; break;
                                        case Constants.EDataType.ECP2_COMPRESSOR: locID = spout.Compressor.LocationID; break;
                                        case Constants.EDataType.ECP2_GRAPHIC_EQUALIZER:
                                            // pn 1 addresses the whole equalizer and pn 2 to 11
                                            // address EQBand[pn - 2], so pn 4 gives EQBand[2]. Any
                                            // other pn leaves locID null, yet found is still set
                                            // below, so the method returns null with handled true.
                                            switch (pn)
                                            {
                                                case 1: locID = spout.GraphicEqualizer.LocationID; break;
                                                case 2: locID = spout.GraphicEqualizer.EQBand[0].LocationID; break;
                                                case 3: locID = spout.GraphicEqualizer.EQBand[1].LocationID; break;
                                                case 4: locID = spout.GraphicEqualizer.EQBand[2].LocationID; break;
                                                case 5: locID = spout.GraphicEqualizer.EQBand[3].LocationID; break;
                                                case 6: locID = spout.GraphicEqualizer.EQBand[4].LocationID; break;
                                                case 7: locID = spout.GraphicEqualizer.EQBand[5].LocationID; break;
                                                case 8: locID = spout.GraphicEqualizer.EQBand[6].LocationID; break;
                                                case 9: locID = spout.GraphicEqualizer.EQBand[7].LocationID; break;
                                                case 10: locID = spout.GraphicEqualizer.EQBand[8].LocationID; break;
                                                case 11: locID = spout.GraphicEqualizer.EQBand[9].LocationID; break;
                                            } break;
                                        // Reached only after the equalizer switch's own break,
                                        // which ends this case like the other parts.
                                        case Constants.EDataType.ECP2_LIMITER: locID = spout.Limiter.LocationID; break;
                                        default: locID = spout.LocationID; break;

                                    }
                                    found = true;
                                    break;
                                }
                            }
                            break;
                        // Same element selection and part mapping as the audio output case,
                        // applied to the SpeakerOutput list.
                        case Constants.EDataType.ECP2_SPEAKER_OUTPUT:
                            handled = true;
                            foreach (CSpeakerOutput spout in subRoom.AudioConfigurations[0].SpeakerOutput)
                            {
                                uint devIndex = spout.LocationID.IDNode[spout.LocationID.IDNode.Length - 1].ObjectID;

                                if (epn == 0 || ((devIndex == epn - 1) && dev.LocationID.IDNode[0].ObjectID == spout.LocationID.IDNode[0].ObjectID))
                                {
                                    switch (obj.Item2)
                                    {
                                        case Constants.EDataType.ECP2_DELAY: locID = spout.Delay.LocationID; break;
                                        case Constants.EDataType.ECP2_FILTER:
                                            int filterIndex = GetFilterIndexFromBlockNumber(ept, bn);
                                            locID = spout.Filter[filterIndex].LocationID; break;
                                        case Constants.EDataType.ECP2_COMPRESSOR: locID = spout.Compressor.LocationID; break;
                                        case Constants.EDataType.ECP2_GRAPHIC_EQUALIZER:
                                            // Identical pn mapping to the audio output equalizer:
                                            // pn 1 is the equalizer itself and pn 2 to 11 are
                                            // EQBand[0] to EQBand[9]; other pn values return null.
                                            switch (pn)
                                            {
                                                case 1: locID = spout.GraphicEqualizer.LocationID; break;
                                                case 2: locID = spout.GraphicEqualizer.EQBand[0].LocationID; break;
                                                case 3: locID = spout.GraphicEqualizer.EQBand[1].LocationID; break;
                                                case 4: locID = spout.GraphicEqualizer.EQBand[2].LocationID; break;
                                                case 5: locID = spout.GraphicEqualizer.EQBand[3].LocationID; break;
                                                case 6: locID = spout.GraphicEqualizer.EQBand[4].LocationID; break;
                                                case 7: locID = spout.GraphicEqualizer.EQBand[5].LocationID; break;
                                                case 8: locID = spout.GraphicEqualizer.EQBand[6].LocationID; break;
                                                case 9: locID = spout.GraphicEqualizer.EQBand[7].LocationID; break;
                                                case 10: locID = spout.GraphicEqualizer.EQBand[8].LocationID; break;
                                                case 11: locID = spout.GraphicEqualizer.EQBand[9].LocationID; break;
                                            } break;
                                        case Constants.EDataType.ECP2_LIMITER: locID = spout.Limiter.LocationID; break;
                                        default: locID = spout.LocationID; break;

                                    }
                                    found = true;
                                    break;
                                }
                            }
                            break;

                        // Both receive types are searched in the same TelcoReceives list with the
                        // same index rule.
                        case Constants.EDataType.ECP2_TELCO_RECEIVE:
                        case Constants.EDataType.ECP2_PHONE_RECEIVE:
                            handled = true;
                            foreach (CTelcoReceive receive in subRoom.AudioConfigurations[0].TelcoReceives)
                            {
                                uint devIndex = receive.LocationID.IDNode[receive.LocationID.IDNode.Length - 1].ObjectID;
                                
                                if (epn == 0 || ((devIndex == epn - 1) && dev.LocationID.IDNode[0].ObjectID == receive.LocationID.IDNode[0].ObjectID))
                                {

                                    // The noise cancellation and packet loss concealment types
                                    // both resolve to the NoiseCancellation object's location;
                                    // anything else returns the receive itself.
                                    switch (obj.Item2)
                                    {
                                        case Constants.EDataType.ECP2_NOISE_CANCELLATION:
                                            locID = receive.NoiseCancellation.LocationID; break;
                                        case Constants.EDataType.ECP2_PACKET_LOSS_CONCEALMENT:
                                            locID = receive.NoiseCancellation.LocationID; break;
                                        default: locID = receive.LocationID; break;

                                    }
                                    found = true;
                                    break;
                                }
                            }
                            break;
                        // The transmit and receive lists from here on have no parts to choose
                        // between, so the matched element's own location is returned whatever
                        // obj.Item2 is.
                        case Constants.EDataType.ECP2_TELCO_TRANSMIT:
                            handled = true;
                            foreach (CTelcoTransmit transmit in subRoom.AudioConfigurations[0].TelcoTransmits)
                            {
                                uint devIndex = transmit.LocationID.IDNode[transmit.LocationID.IDNode.Length - 1].ObjectID;
                                if (epn == 0 || ((devIndex == epn - 1) && dev.LocationID.IDNode[0].ObjectID == transmit.LocationID.IDNode[0].ObjectID))
                                {
                                    locID = transmit.LocationID;
                                    found = true;
                                    break;
                                }
                            }
                            break;
                        // VoipTransmits is searched first and SkypeTransmits second; the second
                        // loop runs even after a match in the first, so a match there replaces
                        // locID. With epn 0 the first Skype transmit wins whenever that list has
                        // entries.
                        case Constants.EDataType.ECP2_VOIP_TRANSMIT:
                            handled = true;
                            foreach (CVoipTransmit transmit in subRoom.AudioConfigurations[0].VoipTransmits)
                            {
                                uint devIndex = transmit.LocationID.IDNode[transmit.LocationID.IDNode.Length - 1].ObjectID;
                                if (epn == 0 || ((devIndex == epn - 1) && dev.LocationID.IDNode[0].ObjectID == transmit.LocationID.IDNode[0].ObjectID))
                                {
                                    locID = transmit.LocationID;
                                    found = true;
                                    break;
                                }
                            }
                            foreach (CVoipTransmit transmit in subRoom.AudioConfigurations[0].SkypeTransmits)
                            {
                                uint devIndex = transmit.LocationID.IDNode[transmit.LocationID.IDNode.Length - 1].ObjectID;
                                if (epn == 0 || ((devIndex == epn - 1) && dev.LocationID.IDNode[0].ObjectID == transmit.LocationID.IDNode[0].ObjectID))
                                {
                                    locID = transmit.LocationID;
                                    found = true;
                                    break;
                                }
                            }
                            break;
                        // Plain index rule over UsbTransmits; the matched transmit's own location
                        // is returned.
                        case Constants.EDataType.ECP2_USB_TRANSMIT:
                            handled = true;
                            foreach (CUsbTransmit transmit in subRoom.AudioConfigurations[0].UsbTransmits)
                            {
                                uint devIndex = transmit.LocationID.IDNode[transmit.LocationID.IDNode.Length - 1].ObjectID;
                                if (epn == 0 || ((devIndex == epn - 1) && dev.LocationID.IDNode[0].ObjectID == transmit.LocationID.IDNode[0].ObjectID))
                                {
                                    locID = transmit.LocationID;
                                    found = true;
                                    break;
                                }
                            }
                            break;





                        // Processing blocks expose their compressor and delay through
                        // CompressorObject and DelayObject, plus a feedback eliminator and filters
                        // chosen as in the microphone case.
                        case Constants.EDataType.ECP2_PROC_BLOCK:
                            handled = true;
                            foreach (CProcBlock prBlock in subRoom.AudioConfigurations[0].ProcBlocks)
                            {
                                uint devIndex = prBlock.LocationID.IDNode[prBlock.LocationID.IDNode.Length - 1].ObjectID;
                                if (epn == 0 || ((devIndex == epn - 1) && dev.LocationID.IDNode[0].ObjectID == prBlock.LocationID.IDNode[0].ObjectID))
                                {
                                    switch (obj.Item2)
                                    {
                                        case Constants.EDataType.ECP2_FILTER:
                                            int filterIndex = GetFilterIndexFromBlockNumber(ept, bn);
                                            locID = prBlock.Filter[filterIndex].LocationID; break;
                                        case Constants.EDataType.ECP2_COMPRESSOR: locID = prBlock.CompressorObject.LocationID; break;
                                        case Constants.EDataType.ECP2_PROCESSOR_FEEDBACK_ELIM: locID = prBlock.FeedbackElimination.LocationID; break;
                                        case Constants.EDataType.ECP2_DELAY: locID = prBlock.DelayObject.LocationID; break;
                                        default: locID = prBlock.LocationID; break;

                                    }
                                    found = true;
                                    break;
                                }
                            }
                            break;
                        // Faders use the plain index rule and return their own location.
                        case Constants.EDataType.ECP2_FADER:
                            handled = true;
                            foreach (CFader fader in subRoom.AudioConfigurations[0].Faders)
                            {
                                uint devIndex = fader.LocationID.IDNode[fader.LocationID.IDNode.Length - 1].ObjectID;
                                if (epn == 0 || ((devIndex == epn - 1) && dev.LocationID.IDNode[0].ObjectID == fader.LocationID.IDNode[0].ObjectID))
                                {
                                    locID = fader.LocationID;
                                    found = true;
                                    break;
                                }
                            }
                            break;
                        // USB receives use the plain index rule and return their own location.
                        case Constants.EDataType.ECP2_USB_RECEIVE:
                            handled = true;
                            foreach (CUsbReceive receive in subRoom.AudioConfigurations[0].UsbReceives)
                            {
                                uint devIndex = receive.LocationID.IDNode[receive.LocationID.IDNode.Length - 1].ObjectID;
                                if (epn == 0 || ((devIndex == epn - 1) && dev.LocationID.IDNode[0].ObjectID == receive.LocationID.IDNode[0].ObjectID))
                                {
                                    locID = receive.LocationID;
                                    found = true;
                                    break;
                                }
                            }
                            break;
                        // Same two-list order as the VoIP transmit case: a match in SkypeReceives
                        // overrides one already found in VoipReceives.
                        case Constants.EDataType.ECP2_VOIP_RECEIVE:
                            handled = true;
                            foreach (CVoipReceive receive in subRoom.AudioConfigurations[0].VoipReceives)
                            {
                                uint devIndex = receive.LocationID.IDNode[receive.LocationID.IDNode.Length - 1].ObjectID;

                                if (epn == 0 || ((devIndex == epn - 1) && dev.LocationID.IDNode[0].ObjectID == receive.LocationID.IDNode[0].ObjectID))
                                {
                                    locID = receive.LocationID;
                                    found = true;
                                    break;
                                }
                            }
                            foreach (CVoipReceive receive in subRoom.AudioConfigurations[0].SkypeReceives)
                            {
                                uint devIndex = receive.LocationID.IDNode[receive.LocationID.IDNode.Length - 1].ObjectID;

                                if (epn == 0 || ((devIndex == epn - 1) && dev.LocationID.IDNode[0].ObjectID == receive.LocationID.IDNode[0].ObjectID))
                                {
                                    locID = receive.LocationID;
                                    found = true;
                                    break;
                                }
                            }
                            break;

                        // Beamforming microphones are matched at three levels: the microphone's
                        // root node against dev.ObjectID, a BeamForm2DeviceProps sharing its first
                        // two location nodes, and a vtable plink of that device whose type and ID
                        // match. epn is not compared with the microphone index here; it only feeds
                        // the channel number.
                        case Constants.EDataType.ECP2_BEAMFORMING_MICROPHONE:
                            handled = true;
                            foreach (CBeamFormingMicrophone beamMic in subRoom.AudioConfigurations[0].BeamFormingMicrophones)
                            {


                                // Compares with dev.ObjectID, not with the root node of
                                // dev.LocationID as the list cases do.
                                if (beamMic.LocationID.IDNode[0].ObjectID == dev.ObjectID)
                                {
                                    // Scans the kernel-wide beamforming device list, not the
                                    // subroom, for the device that owns this microphone.
                                    foreach (CBeamForm2DeviceProps beamForm in kernel.BeamForm2DeviceProps)
                                    {
                                        // Equals on the IDNode entries decides the match, so the
                                        // result follows whatever equality that node type defines;
                                        // both the first and second nodes must agree.
                                        if (beamForm.LocationID.IDNode[0].Equals(beamMic.LocationID.IDNode[0])
                                            && beamForm.LocationID.IDNode[1].Equals(beamMic.LocationID.IDNode[1]))
                                        {
                                            // Every plink in the vtable whose serial number equals
                                            // the beamforming device's is a candidate, in vtable
                                            // order; an empty list means no match for this device.
                                            foreach (CVTablePlink link in GetPLinkDevicesMatchingSerialNumber(vtable, beamForm.SerialNumber))
                                            {
                                                // The channel number comes from GetSystemNumbering
                                                // applied to dev.DID and epn; it does not depend on
                                                // link, so it is the same on each pass.
                                                // Convert.ToUInt16 throws OverflowException if that
                                                // number lies outside the UInt16 range.
                                                UInt16 chanID = Convert.ToUInt16(GetSystemNumbering((UInt32)dev.DID, epn));
                                                // The link must carry the numeric value of obj.Item1
                                                // as its type and the computed channel number as its
                                                // ID.
                                                if (link.Type == (UInt16)obj.Item1 && link.ID == chanID)
                                                {
                                                    switch (obj.Item2)
                                                    {
                                                        // Filter index is derived from ept and bn exactly as
                                                        // for standard microphones.
                                                        case Constants.EDataType.ECP2_FILTER:
                                                            int filterIndex = GetFilterIndexFromBlockNumber(ept, bn);
                                                            locID = beamMic.Filter[filterIndex].LocationID; break;

                                                        // Same pn 5 rule as for standard microphones: pn 5
                                                        // returns the beamforming microphone, any other pn
                                                        // its gate.
                                                        case Constants.EDataType.ECP2_GATE:
                                                            if (pn == 5)
                                                                locID = beamMic.LocationID;
                                                            else
                                                                locID = beamMic.Gate.LocationID;
                                                            break;

                                                        case Constants.EDataType.ECP2_NOISE_CANCELLATION:
                                                            locID = beamMic.NoiseCancellation.LocationID;
                                                            break;

                                                        case Constants.EDataType.ECP2_BEAM_FORMING_ZONE:
                                                            // pn 5 to 10 select BFZone[pn - 5], so pn 7 gives
                                                            // BFZone[2]; other pn values fall back to the
                                                            // beamforming microphone itself.
                                                            switch (pn)
                                                            {
                                                                case 5:
                                                                    locID = beamMic.BFZone[0].LocationID;
                                                                    break;

                                                                case 6:
                                                                    locID = beamMic.BFZone[1].LocationID;
                                                                    break;
                                                                case 7:
                                                                    locID = beamMic.BFZone[2].LocationID;
                                                                    break;
                                                                case 8:
                                                                    locID = beamMic.BFZone[3].LocationID;
                                                                    break;
                                                                case 9:
                                                                    locID = beamMic.BFZone[4].LocationID;
                                                                    break;
                                                                case 10:
                                                                    locID = beamMic.BFZone[5].LocationID;
                                                                    break;

                                                                default:
                                                                    locID = beamMic.LocationID;
                                                                    break;
                                                            }
                                                            break;
                                                        default: locID = beamMic.LocationID; break;
                                                    }
                                                    found = true;
                                                    // Leaves only the link loop; the beamForm and
                                                    // microphone loops carry on, and any further match
                                                    // in this subroom assigns locID again before found
                                                    // ends the search.
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            break;

                        // Does not look at the subroom at all: the device's VoipBase location is
                        // returned from the first subroom visited.
                        case Constants.EDataType.ECP2_VOIP_BASE:
                            handled = true;
                            locID = dev.VoipBase.LocationID;
                            found = true;
                            break;

                        // Recognised types with no location: the search stops at once and null is
                        // returned with handled true.
                        case Constants.EDataType.ECP2_POLYCOM_EAGLEEYE4K:
                        case Constants.EDataType.ECP2_USBRELAY:
                            handled = true;
                            found = true;
                            break;

                        // Phones come from the device's own VoipBase, and their ID field, not a
                        // location node, is compared with epn minus one.
                        case Constants.EDataType.ECP2_PHONE:
                            handled = true;
                            foreach (CVoipPhone phone in dev.VoipBase.VoipPhone)
                            {
                                if (epn == 0 || ((phone.ID == epn - 1) && dev.LocationID.IDNode[0].ObjectID == phone.LocationID.IDNode[0].ObjectID))
                                {
                                    locID = phone.LocationID;
                                    found = true;
                                    break;
                                }
                            }
                            break;

                        // Same rule as ECP2_PHONE, applied to the phones of the device's
                        // VoipSkypeBase.
                        case Constants.EDataType.ECP2_SKYPEPHONE:
                            handled = true;
                            foreach (CVoipSkypePhone phone in dev.VoipSkypeBase.VoipSkypePhone)
                            {
                                if (epn == 0 || ((phone.ID == epn - 1) && dev.LocationID.IDNode[0].ObjectID == phone.LocationID.IDNode[0].ObjectID))
                                {
                                    locID = phone.LocationID;
                                    found = true;
                                    break;
                                }
                            }
                            break;

                        // Dialog microphones use the same three-level match as beamforming
                        // microphones, but isAGroup short-circuits each test, so in a group the
                        // first dialog microphone is taken once any props entry yields at least
                        // one plink.
                        case Constants.EDataType.ECP2_DIALOG20:
                            handled = true;
                            foreach (CDialogMicrophone diaMic in subRoom.AudioConfigurations[0].DialogMicrophones)
                            {
                                // isAGroup accepts every dialog microphone regardless of which
                                // device it belongs to.
                                if (diaMic.LocationID.IDNode[0].ObjectID == dev.ObjectID || isAGroup)
                                {


                                    // The kernel's Dialog20 property list supplies the serial
                                    // number used to look up plinks for this microphone's device.
                                    foreach (CDialog20DeviceProps diaProp in kernel.Dialog20DevicePropsArray)
                                    {
                                        if ((diaProp.LocationID.IDNode[0].Equals(diaMic.LocationID.IDNode[0])
                                            && diaProp.LocationID.IDNode[1].Equals(diaMic.LocationID.IDNode[1])) || isAGroup)
                                        {

                                            foreach (CVTablePlink link in GetPLinkDevicesMatchingSerialNumber(vtable, diaProp.SerialNumber))
                                            {
                                                // Same channel number rule as for beamforming
                                                // microphones, built from dev.DID and epn.
                                                UInt16 chanID = Convert.ToUInt16(GetSystemNumbering((UInt32)dev.DID, epn));
                                                // For groups the type and channel tests are skipped,
                                                // so any plink of the props entry is enough.
                                                if ((link.Type == (UInt16)obj.Item1 && link.ID == chanID) || isAGroup)
                                                {
                                                    UInt32 devIndex = diaMic.LocationID.IDNode[diaMic.LocationID.IDNode.Length - 1].ObjectID;

                                                    // Two microphones share a channel: odd epn selects
                                                    // the microphone whose last node is 0 and even epn
                                                    // the one whose last node is 1. Example: epn 3 gives
                                                    // index 0, epn 4 index 1, and epn 0 counts as even.
                                                    if ((epn % 2 == 1 ? 0 : 1) == devIndex || isAGroup)
                                                    {

                                                        // Only the gate is a separate part here; every other
                                                        // obj.Item2 returns the microphone itself.
                                                        locID = obj.Item2 == Constants.EDataType.ECP2_GATE ? diaMic.Gate.LocationID : diaMic.LocationID;
                                                        found = true;
                                                        // Leaves only the link loop, as in the beamforming
                                                        // case, so later props entries and microphones in
                                                        // this subroom are still visited.
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            break;


                        // Plain microphones add noise cancellation to the parts a standard
                        // microphone resolves, with the same pn 5 gate rule and filter index.
                        case Constants.EDataType.ECP2_MICROPHONE:
                            handled = true;
                            foreach (CMicrophone mic in subRoom.AudioConfigurations[0].Microphones)
                            {
                                uint devIndex = mic.LocationID.IDNode[mic.LocationID.IDNode.Length - 1].ObjectID;

                                if (epn == 0 || ((devIndex == epn - 1) && dev.LocationID.IDNode[0].ObjectID == mic.LocationID.IDNode[0].ObjectID))
                                {
                                    switch (obj.Item2)
                                    {
                                        case Constants.EDataType.ECP2_GATE:
                                            if (pn == 5)
                                                locID = mic.LocationID;
                                            else
                                                locID = mic.Gate.LocationID;
                                            break;
                                        case Constants.EDataType.ECP2_FILTER:
                                            int filterIndex = GetFilterIndexFromBlockNumber(ept, bn);
                                            locID = mic.Filter[filterIndex].LocationID; break;
                                        case Constants.EDataType.ECP2_AGC: locID = mic.AGC.LocationID; break;
                                        case Constants.EDataType.ECP2_NOISE_CANCELLATION: locID = mic.NoiseCancellation.LocationID; break;
                                        case Constants.EDataType.ECP2_SIGNAL_GENERATOR: locID = mic.SignalGenerator.LocationID; break;
                                        default: locID = mic.LocationID; break;
                                    }
                                    found = true;
                                    break;
                                }
                            }
                            break;
                        // Dante input channels use the plain index rule and return their own
                        // location.
                        case Constants.EDataType.ECP2_DANTE_INPUT_CHANNEL:
                            handled = true;
                            foreach (CDanteInput input in subRoom.AudioConfigurations[0].DanteInput)
                            {
                                uint devIndex = input.LocationID.IDNode[input.LocationID.IDNode.Length - 1].ObjectID;
                                if (epn == 0 || ((devIndex == epn - 1) && dev.LocationID.IDNode[0].ObjectID == input.LocationID.IDNode[0].ObjectID))
                                {
                                    locID = input.LocationID;
                                    found = true;
                                    break;
                                }
                            }
                            break;
                        // Dante output channels use the plain index rule and return their own
                        // location.
                        case Constants.EDataType.ECP2_DANTE_OUTPUT_CHANNEL:
                            handled = true;
                            foreach (CDanteOutput output in subRoom.AudioConfigurations[0].DanteOutput)
                            {
                                uint devIndex = output.LocationID.IDNode[output.LocationID.IDNode.Length - 1].ObjectID;
                                if (epn == 0 || ((devIndex == epn - 1) && dev.LocationID.IDNode[0].ObjectID == output.LocationID.IDNode[0].ObjectID))
                                {
                                    locID = output.LocationID;
                                    found = true;
                                    break;
                                }
                            }
                            break;

                        // Gating groups use the plain index rule and return their own location.
                        case Constants.EDataType.ECP2_GATING_GROUP:
                            handled = true;
                            foreach (CGatingGroupProps gating in subRoom.AudioConfigurations[0].GatingGroupPropsObjs)
                            {
                                uint devIndex = gating.LocationID.IDNode[gating.LocationID.IDNode.Length - 1].ObjectID;
                                if (epn == 0 || ((devIndex == epn - 1) && dev.LocationID.IDNode[0].ObjectID == gating.LocationID.IDNode[0].ObjectID))
                                {
                                    locID = gating.LocationID;
                                    found = true;
                                    break;
                                }
                            }
                            break;

						// Output reference custom properties use the plain index rule and return
						// their own location.
						case Constants.EDataType.ECP2_OUTPUTREFCUSTOMPROPS:
							handled = true;
							foreach (COutputRefCustomProps outProps in subRoom.AudioConfigurations[0].OutputRefCustomPropsArray )
							{
								uint devIndex = outProps.LocationID.IDNode[outProps.LocationID.IDNode.Length - 1].ObjectID;
								if (epn == 0 || ((devIndex == epn - 1) && dev.LocationID.IDNode[0].ObjectID == outProps.LocationID.IDNode[0].ObjectID))
								{
									locID = outProps.LocationID;
									found = true;
									break;
								}
							}
							break;


						// USB expander channels repeat the dialog pattern without group handling:
						// the element's root node must equal dev.ObjectID, a
						// CP2USBExpanderDeviceProps must share its first two nodes, and a plink of
						// that expander must match type and channel.
						case Constants.EDataType.ECP2_USB_TRANSMIT_EXPANDER:
                            handled = true;
                            foreach (CUsbTransmitExp origTransExp in subRoom.AudioConfigurations[0].UsbTransmitExps)
                            {
                                var transExp = origTransExp;

                                // Only expander channels whose root node is the requested device
                                // are considered.
                                if (transExp.LocationID.IDNode[0].ObjectID == dev.ObjectID)
                                {
                                    foreach (CCP2USBExpanderDeviceProps transDevice in kernel.CP2USBExpanderDevicePropsArray)
                                    {
                                        if (transDevice.LocationID.IDNode[0].Equals(transExp.LocationID.IDNode[0])
                                            && transDevice.LocationID.IDNode[1].Equals(transExp.LocationID.IDNode[1]))
                                        {
                                            foreach (CVTablePlink link in GetPLinkDevicesMatchingSerialNumber(vtable, transDevice.SerialNumber))
                                            {
                                                // Unlike the beamforming and dialog cases, the
                                                // channel number is derived from dev.ObjectID rather
                                                // than dev.DID.
                                                UInt16 chanID = Convert.ToUInt16(GetSystemNumbering(dev.ObjectID, epn));
                                                if (link.Type == (UInt16)obj.Item1 && link.ID == chanID)
                                                {
                                                    uint devIndex = transExp.LocationID.IDNode[transExp.LocationID.IDNode.Length - 1].ObjectID;

                                                    // Same parity rule as for dialog microphones: odd
                                                    // epn picks last node 0 and even epn last node 1.
                                                    if ((epn % 2 == 1 ? 0 : 1) == devIndex)
                                                    {
                                                        locID = transExp.LocationID;
                                                        found = true;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        // Mirror of the transmit expander case over UsbReceiveExps, matched
                        // against the same expander property list.
                        case Constants.EDataType.ECP2_USB_RECEIVE_EXPANDER:
                            handled = true;
                            foreach (CUsbReceiveExp origReceiveExp in subRoom.AudioConfigurations[0].UsbReceiveExps)
                            {
                                var recExp = origReceiveExp;

                                if (recExp.LocationID.IDNode[0].ObjectID == dev.ObjectID)
                                {
                                    foreach (CCP2USBExpanderDeviceProps recDevice in kernel.CP2USBExpanderDevicePropsArray)
                                    {
                                        if (recDevice.LocationID.IDNode[0].Equals(recExp.LocationID.IDNode[0])
                                            && recDevice.LocationID.IDNode[1].Equals(recExp.LocationID.IDNode[1]))
                                        {
                                            foreach (CVTablePlink link in GetPLinkDevicesMatchingSerialNumber(vtable, recDevice.SerialNumber))
                                            {
                                                // Channel number again built from dev.ObjectID and
                                                // epn, with the same UInt16 conversion.
                                                UInt16 chanID = Convert.ToUInt16(GetSystemNumbering(dev.ObjectID, epn));
                                                if (link.Type == (UInt16)obj.Item1 && link.ID == chanID)
                                                {
                                                    uint devIndex = recExp.LocationID.IDNode[recExp.LocationID.IDNode.Length - 1].ObjectID;
                                                    if ((epn % 2 == 1 ? 0 : 1) == devIndex)
                                                    {
                                                        locID = recExp.LocationID;
                                                        found = true;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        // Any other type is reported through ThrowNotImplementedException with an
                        // error log level naming the type; handled stays false, and if that call
                        // returns it is made again for every subroom.
                        default:
                            ThrowNotImplementedException("GetRoomrLocationIdFromEPA", MyFormat("EObject {0} not implemented", obj.Item1.ToString()), Slf.LogLevel.Error);
                            break;
                    }
                    // Checked after each subroom so the first subroom with a match ends the
                    // search; without it a later subroom could overwrite locID.
                    if (found)
                        break;
                }
                if (found)
                    break;
            }   
            // Holds the location from the first subroom that matched, or null.
            return locID;
        }
        /// <summary>
        /// Collects every plink in the vtable, across all vtable devices, whose SerialNumber equals
        /// the given string, in device order and then link order. Returns an empty list when
        /// nothing matches, which makes the callers' link loops do nothing. String equality here is
        /// ordinal and case-sensitive, and two null serial numbers count as equal.
        /// </summary>
        private List<CVTablePlink> GetPLinkDevicesMatchingSerialNumber(CVTable vtable, String serialNumber)
        {
            // A new list is built on every call; callers run it once per matching device props
            // entry.
            List<CVTablePlink> ret = new List<CVTablePlink>();
            foreach (CVTableDevice vdev in vtable.VTableDevice)
            {
                foreach (CVTablePlink link in vdev.VTablePlink)
                {
                    if (link.SerialNumber == serialNumber)
                        ret.Add(link);
                }
            }
            return ret;
        }
    }
}
