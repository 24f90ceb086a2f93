/*
 * Translates between the EPA side's numbering (a device ID, an endpoint type and an endpoint
 * number) and the RoomR object model held by a CKernel, and between property values as text and as
 * raw bytes. Lookups walk the physical rooms, their subrooms and audio configurations, and match
 * objects by the nodes of their LocationID: node 0 holds the device, node 1 the channel and its
 * type. The system numbering is a decimal formed from the device ID followed by a two-digit
 * endpoint number, and GetEPDataFromSystemNumbering splits it back apart. Unsupported cases go
 * through ThrowNotImplementedException, which only logs, so callers go on with their default
 * results.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using RmrProtocol_V10;
using RPC = RmrProtocol_V10.Constants;
using Slf;

namespace EPATimp2RoomR_V3
{
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Finds the RoomR ModelID of the channel that sits on device did at EPA channel
        /// epaChannelNumber, for the collection chosen by eobject. Only the first audio
        /// configuration of each subroom is searched, so each subroom must have at least one. On a
        /// match the ID is written to logicalChannelID and the search stops. With no match the ref
        /// argument keeps whatever value the caller passed in, so callers must preset it to a value
        /// they can recognise.
        /// </summary>
        internal void GetLogicalChannel(uint did, uint epaChannelNumber, RPC.EDataType eobject, ref uint logicalChannelID, CPhysicalRoom room)
        {
            bool found = false;
            // Subrooms are searched in order and the first match wins; the found flag is what ends
            // this outer loop.
            foreach (CSubroom subroom in room.Subrooms)
            {
                switch (eobject)
                {
                    case RPC.EDataType.OUTPUT: // Output
                        // A channel matches when the first LocationID node holds the device ID and
                        // the last node holds the zero-based channel index. For example, did 3 and
                        // EPA channel 5 match a node 0 ObjectID of 3 and a last node ObjectID of
                        // 4. The same test is used in every case below.
                        foreach (COutput c in subroom.AudioConfigurations[0].Outputs)
                            if (c.LocationID.IDNode[0].ObjectID == did && c.LocationID.IDNode[c.LocationID.Count - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = c.ModelID;
                                found = true;
                                // This break leaves only the inner foreach; the switch break
                                // follows, and the found check below leaves the subroom loop.
                                break;
                            }
                        break;
                    case RPC.EDataType.CSPEAKEROUTPUT: // SpeakerOutput
                        foreach (CSpeakerOutput c in subroom.AudioConfigurations[0].SpeakerOutput)
                            if (c.LocationID.IDNode[0].ObjectID == did && c.LocationID.IDNode[c.LocationID.Count - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = c.ModelID;
                                found = true;
                                break;
                            }
                        break;
                    case RPC.EDataType.MICROPHONE: // Microphone
                        foreach (CMicrophone c in subroom.AudioConfigurations[0].Microphones)
                            if (c.LocationID.IDNode[0].ObjectID == did && c.LocationID.IDNode[c.LocationID.Count - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = c.ModelID;
                                found = true;
                                break;
                            }
                        break;
                    case RPC.EDataType.STANDARD_MICROPHONE: // StandardMicrophone
                        foreach (CStandardMicrophone c in subroom.AudioConfigurations[0].StandardMicrophone)
                            if (c.LocationID.IDNode[0].ObjectID == did && c.LocationID.IDNode[c.LocationID.Count - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = c.ModelID;
                                found = true;
                                break;
                            }
                        break;
                    case RPC.EDataType.BASIC_MICROPHONE: // BasicMicrophone
                        foreach (CBasicMicrophone c in subroom.AudioConfigurations[0].BasicMicrophones)
                            if (c.LocationID.IDNode[0].ObjectID == did && c.LocationID.IDNode[c.LocationID.Count - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = c.ModelID;
                                found = true;
                                break;
                            }
                        break;
                    case RPC.EDataType.BEAM_FORMING_MICROPHONE:
                    case RPC.EDataType.BEAM_FORMING_MICROPHONE_ARRAY: // BeamFormingMicrophone
                        foreach (CBeamFormingMicrophone c in subroom.AudioConfigurations[0].BeamFormingMicrophones)
                            if (c.LocationID.IDNode[0].ObjectID == did && c.LocationID.IDNode[c.LocationID.Count - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = c.ModelID;
                                found = true;
                                break;
                            }
                        break;
                    case RPC.EDataType.FADER:
                        foreach (CFader c in subroom.AudioConfigurations[0].Faders)
                            if (c.LocationID.IDNode[0].ObjectID == did && c.LocationID.IDNode[c.LocationID.Count - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = c.ModelID;
                                found = true;
                                break;
                            }
                        break;
                    case RPC.EDataType.PROCBLOCK:
                        foreach (CProcBlock c in subroom.AudioConfigurations[0].ProcBlocks)
                            if (c.LocationID.IDNode[0].ObjectID == did && c.LocationID.IDNode[c.LocationID.Count - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = c.ModelID;
                                found = true;
                                break;
                            }
                        break;
                    case RPC.EDataType.TELCORECEIVE:
                        foreach (CTelcoReceive c in subroom.AudioConfigurations[0].TelcoReceives)
                            if (c.LocationID.IDNode[0].ObjectID == did && c.LocationID.IDNode[c.LocationID.Count - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = c.ModelID;
                                found = true;
                                break;
                            }
                        break;
                    case RPC.EDataType.TELCOTRANSMIT:
                        foreach (CTelcoTransmit c in subroom.AudioConfigurations[0].TelcoTransmits)
                            if (c.LocationID.IDNode[0].ObjectID == did && c.LocationID.IDNode[c.LocationID.Count - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = c.ModelID;
                                found = true;
                                break;
                            }
                        break;
                    case RPC.EDataType.VOIPRECEIVE:
                        foreach (CVoipReceive c in subroom.AudioConfigurations[0].VoipReceives)
                            if (c.LocationID.IDNode[0].ObjectID == did && c.LocationID.IDNode[c.LocationID.Count - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = c.ModelID;
                                found = true;
                                break;
                            }
                        break;
                    case RPC.EDataType.VOIPTRANSMIT:
                        foreach (CVoipTransmit c in subroom.AudioConfigurations[0].VoipTransmits)
                            if (c.LocationID.IDNode[0].ObjectID == did && c.LocationID.IDNode[c.LocationID.Count - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = c.ModelID;
                                found = true;
                                break;
                            }
                        break;
                    case RPC.EDataType.USBRECEIVE:
                        foreach (CUsbReceive c in subroom.AudioConfigurations[0].UsbReceives)
                            if (c.LocationID.IDNode[0].ObjectID == did && c.LocationID.IDNode[c.LocationID.Count - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = c.ModelID;
                                found = true;
                                break;
                            }
                        break;
                    case RPC.EDataType.USBTRANSMIT:
                        foreach (CUsbTransmit c in subroom.AudioConfigurations[0].UsbTransmits)
                            if (c.LocationID.IDNode[0].ObjectID == did && c.LocationID.IDNode[c.LocationID.Count - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = c.ModelID;
                                found = true;
                                break;
                            }
                        break;
                    case RPC.EDataType.OUTPUTREFCUSTOMPROPS:
                        foreach (COutputRefCustomProps c in subroom.AudioConfigurations[0].OutputRefCustomPropsArray)
                            if (c.LocationID.IDNode[0].ObjectID == did && c.LocationID.IDNode[c.LocationID.Count - 1].ObjectID == epaChannelNumber - 1)
                            {
                                // This collection provides its ID property rather than a ModelID,
                                // so ID is what is returned for this type.
                                logicalChannelID = c.ID;
                                found = true;
                                break;
                            }
                        break;
                    case RPC.EDataType.DANTEINPUT: // Dante Input
                        foreach (CDanteInput c in subroom.AudioConfigurations[0].DanteInput)
                            if (c.LocationID.IDNode[0].ObjectID == did && c.LocationID.IDNode[c.LocationID.Count - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = c.ModelID;
                                found = true;
                                break;
                            }
                        break;
                    case RPC.EDataType.DANTEOUTPUT: // Dante Output
                        foreach (CDanteOutput c in subroom.AudioConfigurations[0].DanteOutput)
                            if (c.LocationID.IDNode[0].ObjectID == did && c.LocationID.IDNode[c.LocationID.Count - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = c.ModelID;
                                found = true;
                                break;
                            }
                        break;
                    default:
                        // The default case runs again for each subroom, so an unhandled type logs
                        // one entry per subroom and leaves logicalChannelID as passed in.
                        ThrowNotImplementedException("GetLogicalChannel", MyFormat("object {0} not implemented.", eobject.ToString()), LogLevel.DEVELOP);
                        break;
                }

                // Without this check a later subroom with a matching channel could overwrite the
                // result found first.
                if (found) break;
            }
        }

        /// <summary>
        /// Maps an EPA property, given as endpoint type, block number and property number, to a
        /// RoomR property ID through _PropertyMappingE2R. Item3 of the mapped RoomR tuple is the
        /// ID. supported is true only when the reverse map _PropertyMappingR2E sends that RoomR
        /// tuple back to the same EPA triple, so the ID may be non-zero while supported is false.
        /// </summary>
        internal uint GetRoomrPropertyIdFromEPA(decimal ept, decimal bn, decimal pn, out bool supported)
        {
            uint id = 0;
            supported = true;
            // Explicit decimal-to-ushort casts drop any fraction and throw OverflowException for
            // values outside 0 to 65535, so out-of-range input fails here rather than at the
            // lookup.
            Tuple<ushort, ushort, ushort> epProp = new Tuple<ushort, ushort, ushort>((ushort)ept, (ushort)bn, (ushort)pn);
            if (_PropertyMappingE2R.ContainsKey(epProp))
            {
                id = _PropertyMappingE2R[epProp].Item3;
                Tuple<RPC.EDataType, RPC.EDataType, uint, uint> roomProp = _PropertyMappingE2R[epProp];
                // When several EPA triples map to one RoomR tuple, only the one stored in the
                // reverse map counts as supported. For example, if (13, 2, 7) and (13, 3, 7) both
                // map to the same tuple and R2E holds (13, 2, 7), then a query for (13, 3, 7)
                // returns the ID with supported false.
                if (_PropertyMappingR2E.ContainsKey(roomProp))
                {
                    Tuple<ushort, ushort, ushort> oldEPProp = _PropertyMappingR2E[roomProp];
                    if (epProp.Item1 != oldEPProp.Item1 ||
                        epProp.Item2 != oldEPProp.Item2 ||
                        epProp.Item3 != oldEPProp.Item3)
                    {
                        supported = false;
                    }
                }
                else
                {
                    // A forward mapping with no reverse entry also counts as unsupported.
                    supported = false;
                }
            }
            else
            {
                ThrowNotImplementedException("GetRoomrPropertyIdFromEPA", MyFormat("ept {0} bn {1} pn {2} not implemented", ept, bn, pn), LogLevel.DEVELOP);
                supported = false;
            }
            // An unmapped triple logs, and 0 is returned with supported false.
            return id;
        }

        /// <summary>
        /// Searches every physical room in kernel order and then the system room, returning the
        /// first object whose LocationID matches, or null when none does.
        /// </summary>
        internal object GetRoomRObjectFromLocationId(CLocationID locationId, CKernel kernel)
        {
            object obj = null;
            foreach (CPhysicalRoom room in kernel.PhysicalRooms)
            {
                obj = GetRoomRObjectFromLocationId(room, locationId);
                if (obj != null)
                    break;
            }
            // The system room is searched only when no physical room held a match.
            if (obj == null)
            {
                obj = GetRoomRObjectFromLocationId(kernel.SystemRoom, locationId);
            }
            return obj;
        }

        /// <summary>
        /// Converts an EPA endpoint type given as a string to the matching RoomR EDataType value.
        /// Only 13 is handled, mapping to BEAM_FORMING_MICROPHONE; any other number logs and
        /// returns 0.
        /// </summary>
        internal ushort GetRoomRObjectEnumFromEPA(string ept)
        {
            ushort roomrEpt = 0;
            // The string must parse as a ushort; the case test works on the number, not on the
            // text.
            ushort eptNum = MyConvert.ToUInt16(ept);

            switch (eptNum)
            {
                case 13:
                    roomrEpt = (ushort)RPC.EDataType.BEAM_FORMING_MICROPHONE;
                    break;
                default:
                    ThrowNotImplementedException("GetRoomRObjectFromEPA", MyFormat("ept {0} not implemented", ept), LogLevel.DEVELOP);
                    break;
            }
            return roomrEpt;
        }

        /// <summary>
        /// Searches one room's subrooms and every audio configuration in each for the object at
        /// locationId. The collection to search is chosen by the type of node 1, and
        /// LocationIDEqual compares only nodes 0 and 1. Returns null when nothing matches.
        /// </summary>
        private object GetRoomRObjectFromLocationId(CPhysicalRoom room, CLocationID locationId)
        {
            object obj = null;

            foreach (CSubroom subroom in room.Subrooms)
            {
                foreach (CAudioConfiguration config in subroom.AudioConfigurations)
                {
                    // locationId must have at least two nodes; node 1 gives the object type.
                    RPC.EDataType type = (RPC.EDataType)locationId.IDNode[1].Type;
                    // Types with no case here fall through the switch with nothing logged, so they
                    // give null.
                    switch (type)
                    {
                        case RPC.EDataType.BASIC_MICROPHONE:
                            foreach (CBasicMicrophone mic in config.BasicMicrophones)
                            {
                                if (LocationIDEqual(locationId, mic.LocationID)) 
                                {
                                    obj = mic;
                                    break;
                                }
                            }
                            break;
                        case RPC.EDataType.BEAM_FORMING_MICROPHONE:
                        case RPC.EDataType.BEAM_FORMING_MICROPHONE_ARRAY:
                            foreach (CBeamFormingMicrophone mic in config.BeamFormingMicrophones)
                            {
                                if (LocationIDEqual(locationId, mic.LocationID))
                                {
                                    obj = mic;
                                    break;
                                }
                            }
                            break;
                        case RPC.EDataType.DANTEINPUT:
                            foreach (CDanteInput danInput in config.DanteInput)
                            {
                                if (LocationIDEqual(locationId, danInput.LocationID))
                                {
                                    obj = danInput;
                                    break;
                                }
                            }
                            break;
                        case RPC.EDataType.DANTEOUTPUT:
                            foreach (CDanteOutput danOutput in config.DanteOutput)
                            {
                                if (LocationIDEqual(locationId, danOutput.LocationID))
                                {
                                    obj = danOutput;
                                    break;
                                }
                            }
                            break;
                        case RPC.EDataType.FADER:
                            foreach (CFader fader in config.Faders)
                            {
                                if (LocationIDEqual(locationId, fader.LocationID))
                                {
                                    obj = fader;
                                    break;
                                }
                            }
                            break;
                        case RPC.EDataType.INPUT:
                            foreach (CInput input in config.Inputs)
                            {
                                if (LocationIDEqual(locationId, input.LocationID))
                                {
                                    obj = input;
                                    break;
                                }
                            }
                            break;
                        case RPC.EDataType.MICROPHONE:
                            foreach (CMicrophone mic in config.Microphones)
                            {
                                if (LocationIDEqual(locationId, mic.LocationID))
                                {
                                    // Because LocationIDEqual checks only two nodes, a three-node
                                    // ID matches the microphone itself. A third node whose Type is
                                    // 1020 then selects the microphone's SignalGenerator, and any
                                    // other third node selects the microphone.
                                    if (locationId.Count == 3 && locationId.IDNode[2].Type == 1020)
                                    {
                                        obj = mic.SignalGenerator;
                                        break;
                                    }
                                    obj = mic;
                                    break;
                                }
                            }
                            break;
                        case RPC.EDataType.OUTPUTREFCUSTOMPROPS:
                            foreach (COutputRefCustomProps output in config.OutputRefCustomPropsArray)
                            {
                                if (LocationIDEqual(locationId, output.LocationID))
                                {
                                    obj = output;
                                    break;
                                }
                            }
                            break;
                        case RPC.EDataType.OUTPUTREFPROPS:
                            foreach (COutputRefProps output in config.OutputRefPropsArray)
                            {
                                if (LocationIDEqual(locationId, output.LocationID))
                                {
                                    obj = output;
                                    break;
                                }
                            }
                            break;
                        case RPC.EDataType.OUTPUT:
                            foreach (COutput output in config.Outputs)
                            {
                                if (LocationIDEqual(locationId, output.LocationID))
                                {
                                    obj = output;
                                    break;
                                }
                            }
                            break;
                        case RPC.EDataType.PROCBLOCK:
                            foreach (CProcBlock block in config.ProcBlocks)
                            {
                                if (LocationIDEqual(locationId, block.LocationID))
                                {
                                    obj = block;
                                    break;
                                }
                            }
                            break;
                        case RPC.EDataType.CSPEAKEROUTPUT:
                            foreach (CSpeakerOutput output in config.SpeakerOutput)
                            {
                                if (LocationIDEqual(locationId, output.LocationID))
                                {
                                    obj = output;
                                    break;
                                }
                            }
                            break;
                        case RPC.EDataType.STANDARD_MICROPHONE:
                            foreach (CStandardMicrophone mic in config.StandardMicrophone)
                            {
                                if (LocationIDEqual(locationId, mic.LocationID))
                                {
                                    // Same rule as for CMicrophone: a third node with Type 1020
                                    // selects the SignalGenerator of the standard microphone.
                                    if (locationId.Count == 3 && locationId.IDNode[2].Type == 1020)
                                    {
                                        obj = mic.SignalGenerator;
                                        break;
                                    }
                                    obj = mic;
                                    break;
                                }
                            }
                            break;
                        case RPC.EDataType.TELCORECEIVE:
                            foreach (CTelcoReceive tel in config.TelcoReceives)
                            {
                                if (LocationIDEqual(locationId, tel.LocationID))
                                {
                                    obj = tel;
                                    break;
                                }
                            }
                            break;
                        case RPC.EDataType.TELCOTRANSMIT:
                            foreach (CTelcoTransmit tel in config.TelcoTransmits)
                            {
                                if (LocationIDEqual(locationId, tel.LocationID))
                                {
                                    obj = tel;
                                    break;
                                }
                            }
                            break;
                        case RPC.EDataType.USBRECEIVE:
                            foreach (CUsbReceive usb in config.UsbReceives)
                            {
                                if (LocationIDEqual(locationId, usb.LocationID))
                                {
                                    obj = usb;
                                    break;
                                }
                            }
                            break;
                        case RPC.EDataType.USBTRANSMIT:
                            foreach (CUsbTransmit usb in config.UsbTransmits)
                            {
                                if (LocationIDEqual(locationId, usb.LocationID))
                                {
                                    obj = usb;
                                    break;
                                }
                            }
                            break;
                        case RPC.EDataType.VOIPRECEIVE:
                            foreach (CVoipReceive voip in config.VoipReceives)
                            {
                                if (LocationIDEqual(locationId, voip.LocationID))
                                {
                                    obj = voip;
                                    break;
                                }
                            }
                            break;
                        case RPC.EDataType.VOIPTRANSMIT:
                            foreach (CVoipTransmit voip in config.VoipTransmits)
                            {
                                if (LocationIDEqual(locationId, voip.LocationID))
                                {
                                    obj = voip;
                                    break;
                                }
                            }
                            break;
                    }
                }
                // The subroom loop ends once any configuration in it has produced an object;
                // otherwise the next subroom is searched.
                if (obj != null) 
                    break;
            }
            return obj;
        }

        /// <summary>
        /// Reports whether two LocationIDs agree in their first two nodes, the device and channel
        /// nodes, using each node's Equals. Later nodes are ignored, which callers rely on to pick
        /// sub-objects such as signal generators.
        /// </summary>
        private bool LocationIDEqual(CLocationID locationId, CLocationID o)
        {
            bool equal = true;

            // The loop stops at the first pair that differs, so node 1 is not compared when node 0
            // differs.
            for (int i = 0; (i < 2) && equal; i++)
            {
                if (o.IDNode[i] != null && locationId.IDNode[i] != null)
                {
                    equal = o.IDNode[i].Equals(locationId.IDNode[i]);
                }
                else
                {
                    // A null node at index 0 or 1 on either side makes the IDs unequal, even when
                    // both are null.
                    equal = false;
                }
            }
            return equal;
        }

        /// <summary>
        /// Builds pairs of EPA endpoint type and system number for the microphones of the named
        /// subroom and configuration whose ModelID appears as an InputChannelID in micIDs. Names
        /// are compared exactly, across every physical room, and every subroom and configuration
        /// that matches is included. The result follows the order of microphones, then standard
        /// microphones, then beam-forming microphones, not the order of micIDs, and is empty when
        /// nothing matches.
        /// </summary>
        internal List<Tuple<ushort, ushort>> GetSepnsFromList(string subroomName, string configName, COutputRefCpt[] micIDs, CKernel kernel)
        {
            List<Tuple<ushort, ushort>> sepns = new List<Tuple<ushort, ushort>>();

            foreach (CPhysicalRoom room in kernel.PhysicalRooms)
            {
                foreach (CSubroom subroom in room.Subrooms)
                {
                    if (subroom.Name == subroomName)
                    {
                        foreach (CAudioConfiguration config in subroom.AudioConfigurations)
                        {
                            if (config.Name == configName)
                            {
                                foreach (CMicrophone microphone in config.Microphones)
                                {
                                    foreach (COutputRefCpt refcpt in micIDs)
                                    {
                                        if (refcpt.InputChannelID == microphone.ModelID)
                                        {
                                            // The endpoint number is the zero-based channel node
                                            // plus one, so channel node 4 on a device whose
                                            // GetFwDidFromModelID result is 3 gives system number
                                            // 305. The decimal result is cast to ushort.
                                            ushort sepn = (ushort)GetSystemNumbering(GetFwDidFromModelID(microphone.LocationID.IDNode[0].ObjectID, kernel), 1, microphone.LocationID.IDNode[1].ObjectID + 1);

                                            sepns.Add(new Tuple<ushort, ushort>(1, sepn));
                                            // The break adds at most one pair per microphone even
                                            // if micIDs lists its ID twice.
                                            break;
                                        }
                                    }
                                }
                                foreach (CStandardMicrophone microphone in config.StandardMicrophone)
                                {
                                    foreach (COutputRefCpt refcpt in micIDs)
                                    {
                                        if (refcpt.InputChannelID == microphone.ModelID)
                                        {
                                            // Standard microphones use endpoint type 24 in both
                                            // the numbering call and the pair.
                                            ushort sepn = (ushort)GetSystemNumbering(GetFwDidFromModelID(microphone.LocationID.IDNode[0].ObjectID, kernel), 24, microphone.LocationID.IDNode[1].ObjectID + 1);

                                            sepns.Add(new Tuple<ushort, ushort>(24, sepn));
                                            break;
                                        }
                                    }
                                }
                                foreach (CBeamFormingMicrophone microphone in config.BeamFormingMicrophones)
                                {
                                    foreach (COutputRefCpt refcpt in micIDs)
                                    {
                                        if (refcpt.InputChannelID == microphone.ModelID)
                                        {
                                            // Endpoint type 13 is the code that
                                            // GetRoomRObjectEnumFromEPA maps to
                                            // BEAM_FORMING_MICROPHONE.
                                            ushort sepn = (ushort)GetSystemNumbering(GetFwDidFromModelID(microphone.LocationID.IDNode[0].ObjectID, kernel), 13, microphone.LocationID.IDNode[1].ObjectID + 1);

                                            sepns.Add(new Tuple<ushort, ushort>(13, sepn));
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }


            return sepns;
        }

        /// <summary>
        /// Same search as the COutputRefCpt overload, but matches on CIDList.ID and returns only
        /// the decimal system numbers, without endpoint types.
        /// </summary>
        internal List<decimal> GetSepnsFromList(string subroomName, string configName, CIDList[] micIDs, CKernel kernel)
        {
            List<decimal> sepns = new List<decimal>();

            foreach (CPhysicalRoom room in kernel.PhysicalRooms)
            {
                foreach (CSubroom subroom in room.Subrooms)
                {
                    if (subroom.Name == subroomName)
                    {
                        foreach (CAudioConfiguration config in subroom.AudioConfigurations)
                        {
                            if (config.Name == configName)
                            {
                                foreach (CMicrophone microphone in config.Microphones)
                                {
                                    foreach (CIDList id in micIDs)
                                    {
                                        // There is no break here, so an ID listed twice in micIDs
                                        // adds the same system number twice.
                                        if (id.ID == microphone.ModelID)
                                        {
                                            decimal sepn = GetSystemNumbering(GetFwDidFromModelID(microphone.LocationID.IDNode[0].ObjectID, kernel), 1, microphone.LocationID.IDNode[1].ObjectID + 1);
                                            sepns.Add(sepn);
                                        }
                                    }
                                }
                                foreach (CStandardMicrophone microphone in config.StandardMicrophone)
                                {
                                    foreach (CIDList id in micIDs)
                                    {
                                        if (id.ID == microphone.ModelID)
                                        {
                                            decimal sepn = GetSystemNumbering(GetFwDidFromModelID(microphone.LocationID.IDNode[0].ObjectID, kernel), 24, microphone.LocationID.IDNode[1].ObjectID + 1);
                                            sepns.Add(sepn);
                                        }
                                    }
                                }
                                foreach (CBeamFormingMicrophone microphone in config.BeamFormingMicrophones)
                                {
                                    foreach (CIDList id in micIDs)
                                    {
                                        if (id.ID == microphone.ModelID)
                                        {
                                            decimal sepn = GetSystemNumbering(GetFwDidFromModelID(microphone.LocationID.IDNode[0].ObjectID, kernel), 13, microphone.LocationID.IDNode[1].ObjectID + 1);
                                            sepns.Add(sepn);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return sepns;
        }

        /// <summary>
        /// Joins the device ID and the endpoint number, padded to two digits, into one decimal
        /// using en-US formatting.
        /// </summary>
        internal decimal GetSystemNumbering(uint did, decimal ept, uint epn)
        {
            // For example, did 3 with epn 5 gives "305", or 305; did 12 with epn 7 gives "1207";
            // did 0 with epn 7 gives "007", or 7. An epn above 99 is not truncated, so did 3 with
            // epn 123 gives 3123.
            return MyConvert.ToDecimal(MyFormat("{0}{1,2:D2}", did, epn));
        }

        /// <summary>
        /// Splits a system number back into device ID, endpoint type and endpoint number, reversing
        /// GetSystemNumbering for two-digit endpoint numbers. The endpoint type is passed through
        /// unchanged.
        /// </summary>
        internal Tuple<byte, ushort, ushort> GetEPDataFromSystemNumbering(decimal ept, decimal sepn)
        {
            // A system number of 0 is treated as device 1, endpoint 0 rather than being parsed.
            if (sepn == 0)
            {
                return new Tuple<byte, ushort, ushort>(1, MyConvert.ToUInt16(ept), MyConvert.ToUInt16(sepn));
            }
            else
            {

                string sepnString = sepn.ToString(new CultureInfo("en-US"));
                string did = sepnString[0].ToString(new CultureInfo("en-US"));
                string epn = sepnString.Substring(1);

                // Four or more digits mean a two-digit device ID, so "1207" splits into device 12,
                // endpoint 7. Two or three digits keep the one-digit split set above, so "305"
                // gives device 3, endpoint 5.
                if (sepnString.Length > 3)
                {
                    did = sepnString.Substring(0, 2);
                    epn = sepnString.Substring(2);
                }
                else if (sepnString.Length == 1)
                {
                    // A single digit arises when the device ID is 0: GetSystemNumbering(0, ept, 7)
                    // gives 7, which splits back into device 0, endpoint 7.
                    did = "0";
                    epn = sepnString;
                }

                return new Tuple<byte, ushort, ushort>(MyConvert.ToByte(did), MyConvert.ToUInt16(ept), MyConvert.ToUInt16(epn));
            }
        }

        /// <summary>
        /// Converts a property value given as text into its raw bytes for the given data type. "0x"
        /// is removed wherever it occurs and "NA" becomes 0 before parsing. An unhandled type logs
        /// and returns an empty array.
        /// </summary>
        internal byte[] GetValueArrayFromString(string val, byte propertyTypeId)
        {
            byte[] valueArray = new byte[0];
            val = val.Replace("0x", "");

            if (val == "NA") // NA value in Primary Spreadsheet means 0
            {
                val = "0";
            }
            switch ((RPC.EDataType)propertyTypeId)
            {
                case RPC.EDataType.CSTRING:
                    // CSTRING values are encoded as UTF-8 with NUL characters trimmed from both
                    // ends, and no terminator is added.
                    valueArray = System.Text.Encoding.UTF8.GetBytes(val.Trim('\0'));
                    break;
                case RPC.EDataType.INT1:
                    // BitConverter writes numbers in the machine's byte order, and
                    // GetValueFromValueArray reads them back in that same order.
                    valueArray = BitConverter.GetBytes(MyConvert.ToSByte(val));
                    break;
                case RPC.EDataType.UINT2:
                    valueArray = BitConverter.GetBytes(MyConvert.ToUInt16(val));
                    break;
                case RPC.EDataType.UINT4:
                    valueArray = BitConverter.GetBytes(MyConvert.ToUInt32(val));
                    break;
                case RPC.EDataType.UInt_64:
                    valueArray = BitConverter.GetBytes(MyConvert.ToUInt64(val));
                    break;
                case RPC.EDataType.INT2:
                    valueArray = BitConverter.GetBytes(MyConvert.ToInt16(val));
                    break;
                case RPC.EDataType.INT4:
                    valueArray = BitConverter.GetBytes(MyConvert.ToInt32(val));
                    break;
                case RPC.EDataType.Int_64:
                    valueArray = BitConverter.GetBytes(MyConvert.ToInt64(val));
                    break;
                case RPC.EDataType.FLOAT4:
                    valueArray = BitConverter.GetBytes(MyConvert.ToSingle(val));
                    break;
                case RPC.EDataType.BOOLEAN:
                    // Booleans are parsed as a byte first, so the text must be numeric;
                    // BitConverter then writes one byte.
                    valueArray = BitConverter.GetBytes(MyConvert.ToBoolean(MyConvert.ToByte(val)));
                    break;
                default:
                    ThrowNotImplementedException("GetValueArrayFromString", MyFormat("data type {0} not implemented", propertyTypeId.ToString()), LogLevel.DEVELOP);
                    break;
            }

            return valueArray;
        }

        /// <summary>
        /// Converts raw property bytes back to text for the given data type, using en-US
        /// formatting. Numeric types read from offset 0 and need at least as many bytes as the
        /// type's size, or BitConverter throws. An unhandled type logs and returns an empty string.
        /// </summary>
        internal string GetValueFromValueArray(byte[] valueArray, byte propertyTypeId)
        {
            string val = string.Empty;
            switch ((RPC.EDataType)propertyTypeId)
            {
                case RPC.EDataType.CSTRING:
                    // The bytes are decoded as UTF-8, matching the CSTRING encoding.
                    val = System.Text.Encoding.UTF8.GetString(valueArray);
                    break;
                case RPC.EDataType.INT1:
                    // Only the first byte is read and is taken as signed, so 0xFF becomes "-1". An
                    // empty array throws here.
                    val = ((sbyte)valueArray[0]).ToString(new CultureInfo("en-US"));
                    break;
                case RPC.EDataType.UINT2:
                    val = (BitConverter.ToUInt16(valueArray, 0)).ToString(new CultureInfo("en-US"));
                    break;
                case RPC.EDataType.UINT4:
                    val = (BitConverter.ToUInt32(valueArray, 0)).ToString(new CultureInfo("en-US"));
                    break;
                case RPC.EDataType.UInt_64:
                    val = (BitConverter.ToUInt64(valueArray, 0)).ToString(new CultureInfo("en-US"));
                    break;
                case RPC.EDataType.INT2:
                    val = (BitConverter.ToInt16(valueArray, 0)).ToString(new CultureInfo("en-US"));
                    break;
                case RPC.EDataType.INT4:
                    val = (BitConverter.ToInt32(valueArray, 0)).ToString(new CultureInfo("en-US"));
                    break;
                case RPC.EDataType.Int_64:
                    val = (BitConverter.ToInt64(valueArray, 0)).ToString(new CultureInfo("en-US"));
                    break;
                case RPC.EDataType.FLOAT4:
                    // The float is passed through MyConvert.ToDecimal before formatting, so the
                    // text comes from the decimal's formatting, not the float's.
                    val = (MyConvert.ToDecimal(BitConverter.ToSingle(valueArray, 0))).ToString(new CultureInfo("en-US"));
                    break;
                case RPC.EDataType.BOOLEAN:
                    // The result is "True" or "False"; this is not the numeric form
                    // GetValueArrayFromString expects for BOOLEAN input.
                    val = (BitConverter.ToBoolean(valueArray, 0)).ToString(new CultureInfo("en-US"));
                    break;
                default:
                    ThrowNotImplementedException("GetValueFromValueArray", MyFormat("DataType {0} not implemented.", propertyTypeId.ToString()), LogLevel.DEVELOP);
                    break;
            }
            return val;
        }

        /// <summary>
        /// Formats with en-US culture so numbers use a dot as the decimal separator regardless of
        /// the thread culture, which the numbering and parsing methods above depend on.
        /// </summary>
        internal string MyFormat(string format, params object[] args)
        {
            return string.Format(new CultureInfo("en-US"), format, args);
        }

        /// <summary>
        /// Despite its name, this only logs: it writes one entry at the given level, with the
        /// method name and message behind a fixed prefix, through LoggerService. No exception is
        /// raised, so every caller goes on with its default result.
        /// </summary>
        internal void ThrowNotImplementedException(string method, string message, LogLevel level)
        {
            ILogger log = LoggerService.GetLogger();
            LogItem item = new LogItem();
            item.LogLevel = level;
            item.Message = MyFormat("[EPATimp2RoomR2_V3] {0}: {1}", method, message);
            log.Log(item);
        }
    }
}
