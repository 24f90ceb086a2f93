/*
 * Maps endpoint-style addresses into the kernel's room model. GetRoomrLocationIdFromEPA walks
 * every physical room and subroom and takes the first audio configuration of each subroom. The
 * first item of the object tuple picks which of its lists to search, and endpoint number and
 * device pick one element. The second item, the parameter number or a filter index then picks a
 * sub-object. Filter indexes come from GetFilterIndexFromBlockNumber, which routes the endpoint
 * type to one of several block-number tables. GetRoomrLogicalChannelFromEPA resolves a device ID
 * to a model ID and asks GetLogicalChannel room by room, with the system room last.
 */
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;
using System;
using static RmrProtocol_V10.Constants.EDataType;

namespace EPATimp2RoomR_V3
{
    public partial class EPPT2RoomRCommon
    {

        /// <summary>
        /// Returns the LocationID of the match, or null when nothing matches. ept and bn are used
        /// only for filter lookups, epn for element selection, pn for gate, graphic EQ and zone
        /// choices, and dev for the ObjectID match and Voip_General. The found flag is what stops
        /// the nested loops. Cases that set it end the search at the first hit. Cases that leave it
        /// false let the scan run through every subroom of every room, so a later assignment can
        /// replace an earlier one.
        /// </summary>
        internal CLocationID GetRoomrLocationIdFromEPA(CKernel kernel, ushort ept, ushort epn, decimal bn, ushort pn, CTimpDeviceProps dev, Tuple<EDataType, EDataType> obj)
        {
            // Stays null when no branch assigns it, which is what callers get for the no-op data
            // types or an unmatched endpoint.
            CLocationID locationID = null;
            // Set only by branches that settle on one element; it lets the subroom and room loops
            // stop early.
            bool found = false;

            // Rooms and subrooms are visited in the kernel's order, so when epn is 0 the first
            // subroom whose list has any element supplies the answer.
            foreach (var pr in kernel.PhysicalRooms)
            {
                foreach (var sr in pr.Subrooms)
                {
                    // Only AudioConfigurations[0] of each subroom is consulted, cast to CConfig;
                    // Item1 is fixed for the whole call and chooses which list of that
                    // configuration is searched.
                    switch (obj.Item1)
                    {
                        // These three types resolve to nothing: locationID stays null and, with
                        // found still false, every remaining subroom is visited with the same
                        // result.
                        case Application:
                        case Network:
                        case TFTP_Upgrade:
                            break;

                        case EDataType.StandardMicrophone:
                            // An element matches when epn is 0, which takes the first element, or
                            // when its ID equals epn - 1 and the ObjectID of its first IDNode
                            // equals the device's. epn is one-based against zero-based IDs, so epn
                            // 3 selects the element with ID 2 on that device. Most lists below
                            // repeat this rule.
                            foreach (var residue in ((CConfig)sr.AudioConfigurations[0]).StandardMicrophone)
                                if (epn == 0 || (residue.ID == epn - 1 && dev.LocationID.IDNode[0].ObjectID == residue.LocationID.IDNode[0].ObjectID))
                                {
                                    // Item2 picks the sub-object of the matched standard
                                    // microphone; any type not listed here returns the
                                    // microphone's own location.
                                    switch (obj.Item2)
                                    {
                                        case EDataType.AGC:
                                            locationID = residue.AGC.LocationID; break;
                                        case EDataType.Filter:
                                            // The slot depends on the endpoint type and block
                                            // number; for ept 24 and bn 9,
                                            // GetSRMicrophoneFilterIndex gives 2, so Filter[2] is
                                            // read.
                                            int filterIndex = GetFilterIndexFromBlockNumber(ept, bn);
                                            locationID = residue.Filter[filterIndex].LocationID;
                                            break;
                                        case EDataType.Gate:
                                            // Parameter number 5 under Gate resolves to the
                                            // microphone's own location rather than the gate
                                            // object; every other pn returns the gate.
                                            if (pn == 5)
                                                locationID = residue.LocationID;
                                            else
                                                locationID = residue.Gate.LocationID;
                                            break;
                                        case EDataType.SignalGenerator:
                                            // A standard microphone's signal generator is reached
                                            // directly here, and also through the recursive lookup
                                            // further down when Item1 is SignalGenerator.
                                            locationID = residue.SignalGenerator.LocationID; break;
                                        default:
                                            locationID = residue.LocationID;
                                            break;
                                    }

                                    // Setting found and breaking leaves the foreach; the next
                                    // break leaves the switch, and the two found checks at the
                                    // bottom leave the subroom loop and then the room loop.
                                    found = true;
                                    break;
                                }
                            break;

                        case EDataType.Microphone:
                            // Same matching rule as the standard microphones; this list also
                            // offers a NoiseCancellation sub-object.
                            foreach (var m in ((CConfig)sr.AudioConfigurations[0]).Microphones)
                                if (epn == 0 || (m.ID == epn - 1 && dev.LocationID.IDNode[0].ObjectID == m.LocationID.IDNode[0].ObjectID))
                                {
                                    // Gate keeps the pn 5 rule; unlisted Item2 types fall back to
                                    // the microphone's own location.
                                    switch (obj.Item2)
                                    {
                                        case EDataType.Gate:
                                            if (pn == 5)
                                                locationID = m.LocationID;
                                            else
                                                locationID = m.Gate.LocationID;
                                            break;
                                        case EDataType.Filter:
                                            int filterIndex = GetFilterIndexFromBlockNumber(ept, bn);
                                            locationID = m.Filter[filterIndex].LocationID;
                                            break;
                                        case EDataType.AGC:
                                            locationID = m.AGC.LocationID; break;
                                        case EDataType.NoiseCancellation:
                                            locationID = m.NoiseCancellation.LocationID; break;
                                        case EDataType.SignalGenerator:
                                            locationID = m.SignalGenerator.LocationID; break;
                                        default:
                                            locationID = m.LocationID;
                                            break;
                                    }

                                    found = true;
                                    break;
                                }
                            break;

                        case EDataType.Output:
                            // Outputs add Delay, Compressor, GraphicEQ and Limiter sub-objects to
                            // the filter lookup.
                            foreach (var o in ((CConfig)sr.AudioConfigurations[0]).Outputs)
                                if (epn == 0 || (o.ID == epn - 1 && dev.LocationID.IDNode[0].ObjectID == o.LocationID.IDNode[0].ObjectID))
                                {
                                    switch (obj.Item2)
                                    {
                                        case EDataType.Delay:
                                            locationID = o.Delay.LocationID; break;
                                        case EDataType.Filter:
                                            int filterIndex = GetFilterIndexFromBlockNumber(ept, bn);
                                            locationID = o.Filter[filterIndex].LocationID;
                                            break;
                                        case EDataType.Compressor:
                                            locationID = o.Compressor.LocationID; break;
                                        case EDataType.GraphicEQ:
                                            // pn 1 is the equalizer as a whole and pn 2 to 11 map
                                            // to EQBand[pn - 2], so pn 4 gives EQBand[2]. Any
                                            // other pn assigns nothing, yet found is still set
                                            // below, so the method returns null.
                                            switch (pn)
                                            {
                                                case 1: locationID = o.GraphicEqualizer.LocationID; break;
                                                case 2: locationID = o.GraphicEqualizer.EQBand[0].LocationID; break;
                                                case 3: locationID = o.GraphicEqualizer.EQBand[1].LocationID; break;
                                                case 4: locationID = o.GraphicEqualizer.EQBand[2].LocationID; break;
                                                case 5: locationID = o.GraphicEqualizer.EQBand[3].LocationID; break;
                                                case 6: locationID = o.GraphicEqualizer.EQBand[4].LocationID; break;
                                                case 7: locationID = o.GraphicEqualizer.EQBand[5].LocationID; break;
                                                case 8: locationID = o.GraphicEqualizer.EQBand[6].LocationID; break;
                                                case 9: locationID = o.GraphicEqualizer.EQBand[7].LocationID; break;
                                                case 10: locationID = o.GraphicEqualizer.EQBand[8].LocationID; break;
                                                case 11: locationID = o.GraphicEqualizer.EQBand[9].LocationID; break;
                                            }
                                            break;
                                        case EDataType.Limiter:
                                            locationID = o.Limiter.LocationID; break;
                                        default:
                                            locationID = o.LocationID;
                                            break;
                                    }

                                    found = true;
                                    break;
                                }
                            break;

                        case EDataType.SpeakerOutput:
                            // Mirrors the Outputs branch, including the pn-to-band table, but
                            // searches the SpeakerOutput list.
                            foreach (var o in ((CConfig)sr.AudioConfigurations[0]).SpeakerOutput)
                                if (epn == 0 || (o.ID == epn - 1 && dev.LocationID.IDNode[0].ObjectID == o.LocationID.IDNode[0].ObjectID))
                                {
                                    switch (obj.Item2)
                                    {
                                        case EDataType.Delay:
                                            locationID = o.Delay.LocationID; break;
                                        case EDataType.Filter:
                                            int filterIndex = GetFilterIndexFromBlockNumber(ept, bn);
                                            locationID = o.Filter[filterIndex].LocationID;
                                            break;

                                        case EDataType.Compressor:
                                            locationID = o.Compressor.LocationID; break;
                                        case EDataType.GraphicEQ:
                                            switch (pn)
                                            {
                                                case 1: locationID = o.GraphicEqualizer.LocationID; break;
                                                case 2: locationID = o.GraphicEqualizer.EQBand[0].LocationID; break;
                                                case 3: locationID = o.GraphicEqualizer.EQBand[1].LocationID; break;
                                                case 4: locationID = o.GraphicEqualizer.EQBand[2].LocationID; break;
                                                case 5: locationID = o.GraphicEqualizer.EQBand[3].LocationID; break;
                                                case 6: locationID = o.GraphicEqualizer.EQBand[4].LocationID; break;
                                                case 7: locationID = o.GraphicEqualizer.EQBand[5].LocationID; break;
                                                case 8: locationID = o.GraphicEqualizer.EQBand[6].LocationID; break;
                                                case 9: locationID = o.GraphicEqualizer.EQBand[7].LocationID; break;
                                                case 10: locationID = o.GraphicEqualizer.EQBand[8].LocationID; break;
                                                case 11: locationID = o.GraphicEqualizer.EQBand[9].LocationID; break;
                                            }
                                            break;
                                        case EDataType.Limiter:
                                            locationID = o.Limiter.LocationID; break;
                                        default:
                                            locationID = o.LocationID;
                                            break;
                                    }

                                    found = true;
                                    break;
                                }
                            break;

                        // Both telco receive types search the same TelcoReceives list.
                        case EDataType.TelcoReceive:
                        case EDataType.TelcoReceive2:
                            foreach (var o in ((CConfig)sr.AudioConfigurations[0]).TelcoReceives)
                                if (epn == 0 || (o.ID == epn - 1 && dev.LocationID.IDNode[0].ObjectID == o.LocationID.IDNode[0].ObjectID))
                                {
                                    switch (obj.Item2)
                                    {
                                        // NoiseSuppression and NoiseCancellation both resolve to
                                        // the NoiseCancellation object.
                                        case EDataType.NoiseCancellation:
                                        case EDataType.NoiseSuppression:
                                            locationID = o.NoiseCancellation.LocationID; break;
                                        default:
                                            locationID = o.LocationID;
                                            break;
                                    }

                                    found = true;
                                    break;
                                }
                            break;

                        case EDataType.TelcoTransmit:
                            // Unlike the other lists, epn 0 has no shortcut here: an element is
                            // taken only when its ID equals epn - 1 and its ObjectID matches the
                            // device.
                            foreach (var o in ((CConfig)sr.AudioConfigurations[0]).TelcoTransmits)
                                if (o.ID == epn - 1 && dev.LocationID.IDNode[0].ObjectID == o.LocationID.IDNode[0].ObjectID)
                                {
                                    locationID = o.LocationID;

                                    found = true;
                                    break;
                                }
                            break;

                        // VoipTransmit, UsbTransmit, Fader, UsbReceive, GatingGroupProperties,
                        // DanteInput, DanteOutput and OutputRefCustomProps all return the matched
                        // element's own location, with no sub-object choice.
                        case EDataType.VoipTransmit:
                            foreach (var o in ((CConfig)sr.AudioConfigurations[0]).VoipTransmits)
                                if (epn == 0 || (o.ID == epn - 1 && dev.LocationID.IDNode[0].ObjectID == o.LocationID.IDNode[0].ObjectID))
                                {
                                    locationID = o.LocationID;

                                    found = true;
                                    break;
                                }
                            break;

                        case EDataType.UsbTransmit:
                            foreach (var o in ((CConfig)sr.AudioConfigurations[0]).UsbTransmits)
                                if (epn == 0 || (o.ID == epn - 1 && dev.LocationID.IDNode[0].ObjectID == o.LocationID.IDNode[0].ObjectID))
                                {
                                    locationID = o.LocationID;

                                    found = true;
                                    break;
                                }
                            break;

                        case EDataType.Processing:
                            // Processing blocks expose their compressor and delay as
                            // CompressorObject and DelayObject and add FeedbackElimination; with
                            // ept 9 the block number maps to one of 15 filter slots.
                            foreach (var o in ((CConfig)sr.AudioConfigurations[0]).ProcBlocks)
                                if (epn == 0 || (o.ID == epn - 1 && dev.LocationID.IDNode[0].ObjectID == o.LocationID.IDNode[0].ObjectID))
                                {
                                    switch (obj.Item2)
                                    {
                                        case EDataType.Filter:
                                            int filterIndex = GetFilterIndexFromBlockNumber(ept, bn);
                                            locationID = o.Filter[filterIndex].LocationID;
                                            break;
                                        case EDataType.Compressor:
                                            locationID = o.CompressorObject.LocationID; break;
                                        case EDataType.Delay:
                                            locationID = o.DelayObject.LocationID; break;
                                        case EDataType.FeedbackElimination:
                                            locationID = o.FeedbackElimination.LocationID; break;
                                        default:
                                            locationID = o.LocationID;
                                            break;
                                    }

                                    found = true;
                                    break;
                                }
                            break;

                        case EDataType.Fader:
                            foreach (var o in ((CConfig)sr.AudioConfigurations[0]).Faders)
                                if (epn == 0 || (o.ID == epn - 1 && dev.LocationID.IDNode[0].ObjectID == o.LocationID.IDNode[0].ObjectID))
                                {
                                    locationID = o.LocationID;

                                    found = true;
                                    break;
                                }
                            break;

                        case EDataType.UsbReceive:
                            foreach (var o in ((CConfig)sr.AudioConfigurations[0]).UsbReceives)
                                if (epn == 0 || (o.ID == epn - 1 && dev.LocationID.IDNode[0].ObjectID == o.LocationID.IDNode[0].ObjectID))
                                {
                                    locationID = o.LocationID;

                                    found = true;
                                    break;
                                }
                            break;

                        case EDataType.VoipReceive:
                            foreach (var o in ((CConfig)sr.AudioConfigurations[0]).VoipReceives)
                                if (epn == 0 || (o.ID == epn - 1 && dev.LocationID.IDNode[0].ObjectID == o.LocationID.IDNode[0].ObjectID))
                                {
                                    // The switch holds only a default branch, so every Item2
                                    // yields the receive channel's own location.
                                    switch (obj.Item2)
                                    {
                                        default:
                                            locationID = o.LocationID;
                                            break;
                                    }

                                    found = true;
                                    break;
                                }
                            break;

                        case EDataType.SignalGenerator:
                            // A bare SignalGenerator is found by recursion, first as a microphone
                            // sub-object and, if that gives null, as a standard-microphone one.
                            // Each recursive call scans all rooms on its own. found is not set
                            // here, so this branch runs again for every subroom and the value from
                            // the last run is returned.
                            locationID = GetRoomrLocationIdFromEPA(kernel, ept, epn, bn, pn, dev, new Tuple<EDataType, EDataType>(EDataType.Microphone, EDataType.SignalGenerator));
                            if (ReferenceEquals(locationID, null))
                                locationID = GetRoomrLocationIdFromEPA(kernel, ept, epn, bn, pn, dev, new Tuple<EDataType, EDataType>(EDataType.StandardMicrophone, EDataType.SignalGenerator));
                            break;

                        case EDataType.BeamFormingMic:
                        case EDataType.BeamFormingMic2:
                            // Both beamforming types search the BeamFormingMicrophones list.
                            foreach (var o in ((CConfig)sr.AudioConfigurations[0]).BeamFormingMicrophones)
                                if (epn == 0 || (o.ID == epn - 1 && dev.LocationID.IDNode[0].ObjectID == o.LocationID.IDNode[0].ObjectID))
                                {
                                    switch (obj.Item2)
                                    {
                                        case EDataType.Filter:
                                            int filterIndex = GetFilterIndexFromBlockNumber(ept, bn);
                                            locationID = o.Filter[filterIndex].LocationID;
                                            break;
                                        case EDataType.Gate:
                                            if (pn == 5)
                                                locationID = o.LocationID;
                                            else
                                                locationID = o.Gate.LocationID;
                                            break;
                                        case EDataType.NoiseCancellation:
                                            locationID = o.NoiseCancellation.LocationID; break;
                                        case EDataType.Zone:
                                            // pn 5 to 10 map to BFZone[pn - 5], so pn 7 gives
                                            // BFZone[2]; any other pn falls back to the
                                            // microphone's own location.
                                            switch (pn)
                                            {
                                                case 5: locationID = o.BFZone[0].LocationID; break;
                                                case 6: locationID = o.BFZone[1].LocationID; break;
                                                case 7: locationID = o.BFZone[2].LocationID; break;
                                                case 8: locationID = o.BFZone[3].LocationID; break;
                                                case 9: locationID = o.BFZone[4].LocationID; break;
                                                case 10: locationID = o.BFZone[5].LocationID; break;
                                                default:
                                                    locationID = o.LocationID;
                                                    break;
                                            }
                                            break;
                                        default:
                                            locationID = o.LocationID;
                                            break;
                                    }

                                    found = true;
                                    break;
                                }
                            break;

                        case EDataType.GatingGroupProperties:
                            foreach (var o in ((CConfig)sr.AudioConfigurations[0]).GatingGroupPropsObjs)
                                if (epn == 0 || (o.ID == epn - 1 && dev.LocationID.IDNode[0].ObjectID == o.LocationID.IDNode[0].ObjectID))
                                {
                                    locationID = o.LocationID;

                                    found = true;
                                    break;
                                }
                            break;

                        case EDataType.DanteInput:
                            foreach (var o in ((CConfig)sr.AudioConfigurations[0]).DanteInput)
                                if (epn == 0 || (o.ID == epn - 1 && dev.LocationID.IDNode[0].ObjectID == o.LocationID.IDNode[0].ObjectID))
                                {
                                    locationID = o.LocationID;

                                    found = true;
                                    break;
                                }
                            break;

                        case EDataType.DanteOutput:
                            foreach (var o in ((CConfig)sr.AudioConfigurations[0]).DanteOutput)
                                if (epn == 0 || (o.ID == epn - 1 && dev.LocationID.IDNode[0].ObjectID == o.LocationID.IDNode[0].ObjectID))
                                {
                                    locationID = o.LocationID;

                                    found = true;
                                    break;
                                }
                            break;

                        case EDataType.OutputRefCustomProps:
                            foreach (var o in ((CConfig)sr.AudioConfigurations[0]).OutputRefCustomPropsArray)
                                if (epn == 0 || (o.ID == epn - 1 && dev.LocationID.IDNode[0].ObjectID == o.LocationID.IDNode[0].ObjectID))
                                {
                                    locationID = o.LocationID;

                                    found = true;
                                    break;
                                }
                            break;

                        case EDataType.Voip_General:
                            // Takes the device's VoipBase location without looking at the subroom
                            // and ends the search in the first subroom visited; with no rooms or
                            // subrooms this branch is never reached and null is returned.
                            locationID = dev.VoipBase.LocationID;
                            found = true;
                            break;

                        case EDataType.EventAction:
                            // Every event action of Input or Output type overwrites locationID and
                            // found stays false, so the result is the last such action in the last
                            // subroom that has one, across all rooms.
                            foreach (var o in ((CConfig)sr.AudioConfigurations[0]).EventActions)
                                if (o.EventType == CEventAction.EEventType.Input || o.EventType == CEventAction.EEventType.Output)
                                {
                                    locationID = o.LocationID;
                                }
                            break;

                        // Assigns nothing, so the search returns null.
                        case EDataType.PowerMute:
                            break;

                        default:
                            // Types without a branch are passed by name, with the method name and
                            // error level, to ThrowNotImplementedException.
                            ThrowNotImplementedException(nameof(GetRoomrLocationIdFromEPA), MyFormat("EObject {0} not implemented", obj.Item1.ToString()), Slf.LogLevel.Error);
                            break;
                    }

                    if (found)
                        break;
                }

                if (found)
                    break;
            }

            return locationID;
        }

        /// <summary>
        /// Chooses the block-number table by endpoint type: 1 and 24 use the two microphone tables,
        /// 7 outputs, 8 speakers, 9 processing and 13 beamforming. Types 10, 11, 12 and any other
        /// ept return 0, so the caller indexes Filter[0].
        /// </summary>
        private int GetFilterIndexFromBlockNumber(ushort ept, decimal bn)
        {
            int filterIndex = 0;

            switch (ept)
            {
                case 1:
                    filterIndex = GetMicrophoneFilterIndex(bn);
                    break;
                case 24:
                    filterIndex = GetSRMicrophoneFilterIndex(bn);
                    break;
                case 7:
                    filterIndex = GetOutputFilterIndex(bn);
                    break;
                case 8:
                    filterIndex = GetSpeakerFilterIndex(bn);
                    break;
                case 9:
                    filterIndex = GetProcFilterIndex(bn);
                    break;
                case 13:
                    filterIndex = GetBFFilterIndex(bn);
                    break;

                case 10:break;
                case 11:break;
                case 12:break;
            }

            return filterIndex;
        }
        
        /// <summary>
        /// Block numbers 10 to 13 map to filter slots 0 to 3, so bn 12 gives 2; any other value
        /// gives 0, the same slot as bn 10.
        /// </summary>
        private int GetBFFilterIndex(decimal bn)
        {
            int filterIndex = 0;

            // bn is a decimal and is converted by MyConvert.ToUInt16 before matching; each table
            // below does the same.
            switch (MyConvert.ToUInt16(bn))
            {
                case 10:
                    filterIndex = 0;
                    break;

                case 11:
                    filterIndex = 1;
                    break;

                case 12:
                    filterIndex = 2;
                    break;

                case 13:
                    filterIndex = 3;
                    break;
            }

            return filterIndex;
        }

        /// <summary>
        /// Block numbers 7 to 10 map to slots 0 to 3; anything else gives 0.
        /// </summary>
        private int GetMicrophoneFilterIndex(decimal bn)
        {
            int filterIndex = 0;

            switch (MyConvert.ToUInt16(bn))
            {
                case 7:
                    filterIndex = 0;
                    break;

                case 8:
                    filterIndex = 1;
                    break;

                case 9:
                    filterIndex = 2;
                    break;

                case 10:
                    filterIndex = 3;
                    break;
            }

            return filterIndex;
        }

        /// <summary>
        /// Same table as GetMicrophoneFilterIndex: bn 7 to 10 become 0 to 3, other values 0.
        /// </summary>
        private int GetSRMicrophoneFilterIndex(decimal bn)
        {
            int filterIndex = 0;

            switch (MyConvert.ToUInt16(bn))
            {
                case 7:
                    filterIndex = 0;
                    break;

                case 8:
                    filterIndex = 1;
                    break;

                case 9:
                    filterIndex = 2;
                    break;

                case 10:
                    filterIndex = 3;
                    break;
            }

            return filterIndex;
        }

        /// <summary>
        /// bn 2 to 5 map to slots 0 to 3, so bn 4 gives 2; other values give 0.
        /// </summary>
        private int GetOutputFilterIndex(decimal bn)
        {
            int filterIndex = 0;

            switch (MyConvert.ToUInt16(bn))
            {
                case 2:
                    filterIndex = 0;
                    break;

                case 3:
                    filterIndex = 1;
                    break;

                case 4:
                    filterIndex = 2;
                    break;

                case 5:
                    filterIndex = 3;
                    break;
            }

            return filterIndex;
        }

        /// <summary>
        /// bn 4 to 18 map to slots 0 to 14, always bn - 4 within that range, so bn 11 gives 7;
        /// values outside it give 0.
        /// </summary>
        private int GetProcFilterIndex(decimal bn)
        {
            int filterIndex = 0;

            switch (MyConvert.ToUInt16(bn))
            {
                case 4:
                    filterIndex = 0;
                    break;

                case 5:
                    filterIndex = 1;
                    break;

                case 6:
                    filterIndex = 2;
                    break;

                case 7:
                    filterIndex = 3;
                    break;

                case 8:
                    filterIndex = 4;
                    break;

                case 9:
                    filterIndex = 5;
                    break;

                case 10:
                    filterIndex = 6;
                    break;

                case 11:
                    filterIndex = 7;
                    break;

                case 12:
                    filterIndex = 8;
                    break;

                case 13:
                    filterIndex = 9;
                    break;

                case 14:
                    filterIndex = 10;
                    break;

                case 15:
                    filterIndex = 11;
                    break;

                case 16:
                    filterIndex = 12;
                    break;

                case 17:
                    filterIndex = 13;
                    break;

                case 18:
                    filterIndex = 14;
                    break;
            }

            return filterIndex;
        }

        /// <summary>
        /// Same table as the output filters: bn 2 to 5 become 0 to 3, other values 0.
        /// </summary>
        private int GetSpeakerFilterIndex(decimal bn)
        {
            int filterIndex = 0;

            switch (MyConvert.ToUInt16(bn))
            {
                case 2:
                    filterIndex = 0;
                    break;

                case 3:
                    filterIndex = 1;
                    break;

                case 4:
                    filterIndex = 2;
                    break;

                case 5:
                    filterIndex = 3;
                    break;
            }

            return filterIndex;
        }

        /// <summary>
        /// Returns uint.MaxValue when no room yields a channel. The device ID is first turned into
        /// a model ID, 0 if unknown, and the routable type into an EDataType. GetLogicalChannel
        /// then fills the channel by ref for each physical room in order, and the first room that
        /// changes it away from uint.MaxValue wins.
        /// </summary>
        internal uint GetRoomrLogicalChannelFromEPA(uint did, uint routableType, uint epaChannelNumber, CKernel kernel)
        {
            // Not-found marker: the loop and the fallback below both test against it, so a channel
            // equal to uint.MaxValue would be treated as not found.
            uint roomrLogicalChannel = uint.MaxValue;
            uint epaModelId = GetModelIDFromFwDid(did, kernel);
            EDataType roomrEDataType = ConvertRoutableTypeToEObject(routableType);

            foreach (var pr in kernel.PhysicalRooms)
            {
                // The channel is passed by ref so that a hit inside GetLogicalChannel is visible
                // to the check that follows.
                GetLogicalChannel(epaModelId, epaChannelNumber, roomrEDataType, ref roomrLogicalChannel, pr);

                if (roomrLogicalChannel != uint.MaxValue)
                    break;
            }

            // The system room is tried only after every physical room has left the marker
            // unchanged.
            if (roomrLogicalChannel == uint.MaxValue)
                GetLogicalChannel(epaModelId, epaChannelNumber, roomrEDataType, ref roomrLogicalChannel, kernel.SystemRoom);

            return roomrLogicalChannel;
        }

        /// <summary>
        /// Linear search of TimpDevicePropObjs for the first entry whose DID equals did; returns
        /// that entry's ID, or 0 when none matches, so 0 cannot be told apart from a device whose
        /// ID is 0.
        /// </summary>
        internal uint GetModelIDFromFwDid(uint did, CKernel kernel)
        {
            foreach (var dev in kernel.TimpDevicePropObjs)
            {
                if (dev.DID == did)
                    return dev.ID;
            }

            return 0;
        }

        /// <summary>
        /// Inverse of GetModelIDFromFwDid: the first entry whose ID equals modelId supplies its DID
        /// cast to uint, and 0 is returned when none matches. With duplicate IDs the earlier entry
        /// wins.
        /// </summary>
        internal uint GetFwDidFromModelID(uint modelId, CKernel kernel)
        {
            foreach (var dev in kernel.TimpDevicePropObjs)
            {
                if (dev.ID == modelId)
                    return (uint)dev.DID;
            }

            return 0;
        }
    }
}
