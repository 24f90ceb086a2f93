/*
 * Translates crosspoint endpoints, property IDs and endpoint types between the room model's object
 * identities and the EPA numbering used by the hardware. The two GetPhysicalIds methods search
 * each subroom's first audio configuration for the object the crosspoint names by model ID. They
 * derive a firmware device ID from that object's location path, plus a 1-based channel, and fold
 * these with the EPA endpoint type into one system number. They then write that number back into
 * the crosspoint. The remaining methods map the other way, from EPA endpoint types, property IDs
 * and box/endpoint coordinates back to room-model data types, property type IDs and location IDs.
 */
using System;
using System.Linq;

using RmrProtocol_V10;

using EDataType = RmrProtocol_V10.Constants.EDataType;
using EProperties = RmrProtocol_V10.Constants.EProperties;
using EOverriddenProperties = RmrProtocol_V10.Constants.EOverriddenProperties;

namespace EPATimp2RoomR_V3
{
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Rewrites the input side of cp in place: on entry InputRoutableType and InputChannelID
        /// hold the room-model type and model ID; on exit they hold the EPA endpoint type and the
        /// system number built from device, endpoint type and channel. If a match is found, name
        /// receives its channel name; otherwise name keeps its incoming value.
        /// </summary>
        internal void GetPhysicalIdsInput(RmrProtocol_V10.CPhysicalRoom room, ref RmrProtocol_V10.CCrosspoint cp, RmrProtocol_V10.CKernel kernel, ref string name)
        {
            // The object type chooses which collection is searched below, and is also what gets
            // converted into the EPA endpoint type at the end.
            RmrProtocol_V10.Constants.EDataType objectType = this.ConvertRoutableTypeToEObject(cp.InputRoutableType);
            // Stay 0 when no object matches, and those zeros are then fed into the system
            // numbering unchanged.
            UInt32 channelNumber = 0;
            UInt32 fwDid = 0;
            bool found = false;
            // Subrooms are searched in order and the first object whose ModelID matches wins;
            // later subrooms are skipped once found is set.
            foreach (CSubroom subroom in room.Subrooms)
            {
                switch (objectType)
                {
                    case RmrProtocol_V10.Constants.EDataType.Microphone:
                        // Only the first entry of AudioConfigurations is searched, cast to
                        // CConfig; every case below follows the same pattern with a different
                        // collection.
                        foreach (CMicrophone mic in ((CConfig)subroom.AudioConfigurations[0]).Microphones)
                        {
                            if (mic.ModelID == cp.InputChannelID)
                            {
                                // The last node of the location path gives the zero-based channel
                                // index, so adding 1 makes it 1-based; for example, an ObjectID of
                                // 3 becomes channel 4.
                                channelNumber = mic.LocationID.IDNode[mic.LocationID.Count - 1].ObjectID + 1;
                                // The first node of the location path identifies the device, which
                                // the kernel turns into the firmware device ID.
                                fwDid = this.GetFwDidFromModelID(mic.LocationID.IDNode[0].ObjectID, kernel);
                                name = mic.ChannelName;
                                found = true;
                                // Leaves only the inner foreach; the switch break and the found
                                // check below carry the exit out of the subroom loop.
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.StandardMicrophone:
                        foreach (CStandardMicrophone smic in ((CConfig)subroom.AudioConfigurations[0]).StandardMicrophone)
                        {
                            if (smic.ModelID == cp.InputChannelID)
                            {
                                channelNumber = smic.LocationID.IDNode[smic.LocationID.Count - 1].ObjectID + 1;
                                fwDid = this.GetFwDidFromModelID(smic.LocationID.IDNode[0].ObjectID, kernel);
                                name = smic.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.Fader:
                        foreach (CFader fader in ((CConfig)subroom.AudioConfigurations[0]).Faders)
                        {
                            if (fader.ModelID == cp.InputChannelID)
                            {
                                channelNumber = fader.LocationID.IDNode[fader.LocationID.Count - 1].ObjectID + 1;
                                fwDid = this.GetFwDidFromModelID(fader.LocationID.IDNode[0].ObjectID, kernel);
                                name = fader.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.ProcBlock:
                        foreach (CProcBlock pb in ((CConfig)subroom.AudioConfigurations[0]).ProcBlocks)
                        {
                            if (pb.ModelID == cp.InputChannelID)
                            {
                                channelNumber = pb.LocationID.IDNode[pb.LocationID.Count - 1].ObjectID + 1;
                                fwDid = this.GetFwDidFromModelID(pb.LocationID.IDNode[0].ObjectID, kernel);
                                name = pb.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.TelcoReceive:
                        foreach (CTelcoReceive teleRx in ((CConfig)subroom.AudioConfigurations[0]).TelcoReceives)
                        {
                            if (teleRx.ModelID == cp.InputChannelID)
                            {
                                channelNumber = teleRx.LocationID.IDNode[teleRx.LocationID.Count - 1].ObjectID + 1;
                                fwDid = this.GetFwDidFromModelID(teleRx.LocationID.IDNode[0].ObjectID, kernel);
                                name = teleRx.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.VoipReceive:
                        foreach (CVoipReceive voipRx in ((CConfig)subroom.AudioConfigurations[0]).VoipReceives)
                        {
                            if (voipRx.ModelID == cp.InputChannelID)
                            {
                                channelNumber = voipRx.LocationID.IDNode[voipRx.LocationID.Count - 1].ObjectID + 1;
                                fwDid = this.GetFwDidFromModelID(voipRx.LocationID.IDNode[0].ObjectID, kernel);
                                name = voipRx.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.UsbReceive:
                        foreach (CUsbReceive usbRx in ((CConfig)subroom.AudioConfigurations[0]).UsbReceives)
                        {
                            if (usbRx.ModelID == cp.InputChannelID)
                            {
                                channelNumber = usbRx.LocationID.IDNode[usbRx.LocationID.Count - 1].ObjectID + 1;
                                fwDid = this.GetFwDidFromModelID(usbRx.LocationID.IDNode[0].ObjectID, kernel);
                                name = usbRx.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    // Both beam-forming type values are resolved against the same
                    // BeamFormingMicrophones collection.
                    case RmrProtocol_V10.Constants.EDataType.BeamFormingMicrophone:
                    case RmrProtocol_V10.Constants.EDataType.FormingMicrophone:
                        foreach (CBeamFormingMicrophone beamMic in ((CConfig)subroom.AudioConfigurations[0]).BeamFormingMicrophones)
                        {
                            if (beamMic.ModelID == cp.InputChannelID)
                            {
                                channelNumber = beamMic.LocationID.IDNode[beamMic.LocationID.Count - 1].ObjectID + 1;
                                fwDid = this.GetFwDidFromModelID(beamMic.LocationID.IDNode[0].ObjectID, kernel);
                                name = beamMic.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.DanteInput:
                        foreach (CDanteInput dan in ((CConfig)subroom.AudioConfigurations[0]).DanteInput)
                        {
                            if (dan.ModelID == cp.InputChannelID)
                            {
                                channelNumber = dan.LocationID.IDNode[dan.LocationID.Count - 1].ObjectID + 1;
                                fwDid = this.GetFwDidFromModelID(dan.LocationID.IDNode[0].ObjectID, kernel);
                                name = dan.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    // Unsupported input types are passed to ThrowNotImplementedException at error
                    // level; if that call returns, found stays false and the next subroom goes
                    // through the same switch.
                    default:
                        this.ThrowNotImplementedException("GetPhysicalIds", MyFormat("Input object {0} not implemented.", objectType.ToString()), Slf.LogLevel.Error);
                        break;
                }
                // Without this check the outer loop would keep scanning later subrooms and could
                // overwrite the values found here.
                if (found) break;
            }
            // fwDid is narrowed to a byte, and the channel number and endpoint type are converted
            // to 16-bit values, to match the tuple that GetSystemNumbering takes.
            Tuple<byte, ushort, ushort> RmOut = new Tuple<byte, ushort, ushort>((byte)fwDid, MyConvert.ToUInt16(this.GetEPAEndPointTypeFromRoomr((uint)objectType)), MyConvert.ToUInt16(channelNumber));
            // GetSystemNumbering combines device, endpoint type and channel into the single
            // decimal system number.
            decimal SystemOut = this.GetSystemNumbering(RmOut.Item1, RmOut.Item2, RmOut.Item3);
            // The routable type is replaced by the EPA endpoint type, so after this call cp no
            // longer holds the room-model type that was used to find the object.
            cp.InputRoutableType = RmOut.Item2;
            cp.InputChannelID = MyConvert.ToUInt32(SystemOut);

        }

        /// <summary>
        /// Mirror of GetPhysicalIdsInput for the output side of cp: it searches the output-capable
        /// collections by OutputChannelID and rewrites OutputRoutableType and OutputChannelID with
        /// the EPA endpoint type and system number. Fader and ProcBlock can be found from either
        /// side, because both methods search those collections.
        /// </summary>
        internal void GetPhysicalIdsOutput(RmrProtocol_V10.CPhysicalRoom room, ref RmrProtocol_V10.CCrosspoint cp, RmrProtocol_V10.CKernel kernel, ref string name)
        {
            // The output routable type chooses the collection to search and is later turned into
            // the EPA endpoint type.
            RmrProtocol_V10.Constants.EDataType objectType = this.ConvertRoutableTypeToEObject(cp.OutputRoutableType);
            UInt32 channelNumber = 0;
            UInt32 fwDid = 0;
            bool found = false;
            // As on the input side, only the first audio configuration of each subroom is
            // searched, and the first ModelID match across subrooms is used.
            foreach (CSubroom subroom in room.Subrooms)
            {
                switch (objectType)
                {
                    case RmrProtocol_V10.Constants.EDataType.Output:
                        foreach (COutput amp in ((CConfig)subroom.AudioConfigurations[0]).Outputs)
                        {
                            if (amp.ModelID == cp.OutputChannelID)
                            {
                                // The channel becomes the last location node's ObjectID plus 1,
                                // and the device comes from the first node, exactly as for inputs.
                                channelNumber = amp.LocationID.IDNode[amp.LocationID.Count - 1].ObjectID + 1;
                                fwDid = this.GetFwDidFromModelID(amp.LocationID.IDNode[0].ObjectID, kernel);
                                name = amp.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.SpeakerOutput:
                        foreach (CSpeakerOutput spk in ((CConfig)subroom.AudioConfigurations[0]).SpeakerOutput)
                        {
                            if (spk.ModelID == cp.OutputChannelID)
                            {
                                channelNumber = spk.LocationID.IDNode[spk.LocationID.Count - 1].ObjectID + 1;
                                fwDid = this.GetFwDidFromModelID(spk.LocationID.IDNode[0].ObjectID, kernel);
                                name = spk.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.Fader:
                        foreach (CFader fader in ((CConfig)subroom.AudioConfigurations[0]).Faders)
                        {
                            if (fader.ModelID == cp.OutputChannelID)
                            {
                                channelNumber = fader.LocationID.IDNode[fader.LocationID.Count - 1].ObjectID + 1;
                                fwDid = this.GetFwDidFromModelID(fader.LocationID.IDNode[0].ObjectID, kernel);
                                name = fader.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.ProcBlock:
                        foreach (CProcBlock pb in ((CConfig)subroom.AudioConfigurations[0]).ProcBlocks)
                        {
                            if (pb.ModelID == cp.OutputChannelID)
                            {
                                channelNumber = pb.LocationID.IDNode[pb.LocationID.Count - 1].ObjectID + 1;
                                fwDid = this.GetFwDidFromModelID(pb.LocationID.IDNode[0].ObjectID, kernel);
                                name = pb.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.TelcoTransmit:
                        foreach (CTelcoTransmit teleTx in ((CConfig)subroom.AudioConfigurations[0]).TelcoTransmits)
                        {
                            if (teleTx.ModelID == cp.OutputChannelID)
                            {
                                channelNumber = teleTx.LocationID.IDNode[teleTx.LocationID.Count - 1].ObjectID + 1;
                                fwDid = this.GetFwDidFromModelID(teleTx.LocationID.IDNode[0].ObjectID, kernel);
                                name = teleTx.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.VoipTransmit:
                        foreach (CVoipTransmit voipTx in ((CConfig)subroom.AudioConfigurations[0]).VoipTransmits)
                        {
                            if (voipTx.ModelID == cp.OutputChannelID)
                            {
                                channelNumber = voipTx.LocationID.IDNode[voipTx.LocationID.Count - 1].ObjectID + 1;
                                fwDid = this.GetFwDidFromModelID(voipTx.LocationID.IDNode[0].ObjectID, kernel);
                                name = voipTx.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.UsbTransmit:
                        foreach (CUsbTransmit usbTx in ((CConfig)subroom.AudioConfigurations[0]).UsbTransmits)
                        {
                            if (usbTx.ModelID == cp.OutputChannelID)
                            {
                                channelNumber = usbTx.LocationID.IDNode[usbTx.LocationID.Count - 1].ObjectID + 1;
                                fwDid = this.GetFwDidFromModelID(usbTx.LocationID.IDNode[0].ObjectID, kernel);
                                name = usbTx.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.DanteOutput:
                        foreach (CDanteOutput dan in ((CConfig)subroom.AudioConfigurations[0]).DanteOutput)
                        {
                            if (dan.ModelID == cp.OutputChannelID)
                            {
                                channelNumber = dan.LocationID.IDNode[dan.LocationID.Count - 1].ObjectID + 1;
                                fwDid = this.GetFwDidFromModelID(dan.LocationID.IDNode[0].ObjectID, kernel);
                                name = dan.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    // Unsupported output types are passed to ThrowNotImplementedException at error
                    // level; if that call returns, the search simply continues with found false.
                    default:
                        this.ThrowNotImplementedException("GetPhysicalIds", MyFormat("Output object {0} not implemented.", objectType.ToString()), Slf.LogLevel.Error);
                        break;
                }
                if (found) break;
            }
            // When nothing matched, this builds the system number from device 0 and channel 0,
            // combined with the converted endpoint type.
            Tuple<byte, ushort, ushort> RmOut = new Tuple<byte, ushort, ushort>((byte)fwDid, MyConvert.ToUInt16(this.GetEPAEndPointTypeFromRoomr((uint)objectType)), MyConvert.ToUInt16(channelNumber));
            decimal SystemOut = this.GetSystemNumbering(RmOut.Item1, RmOut.Item2, RmOut.Item3);
            // Overwrites the output identifiers in place, so calling this twice on the same
            // crosspoint would search using the system number instead of a model ID.
            cp.OutputRoutableType = RmOut.Item2;
            cp.OutputChannelID = MyConvert.ToUInt32(SystemOut);

        }
        /// <summary>
        /// Looks up the property type ID for a property ID in the protocol's PropertyTypeMapping
        /// table and returns 0 when there is no entry.
        /// </summary>
        internal byte GetPropertyTypeIdFromPropertyId(uint propertyId)
        {
            byte typeId = 0;
            // A mapped ID returns immediately; the code below only runs for IDs that are missing
            // from the table.
            if (RmrProtocol_V10.Constants.PropertyTypeMapping.ContainsKey(propertyId))
            {
                return RmrProtocol_V10.Constants.PropertyTypeMapping[propertyId];
            }
            else
            {
                // uint.MaxValue is excluded from reporting and simply yields 0, which also keeps
                // it away from the int casts below, where it would become -1.
                if (propertyId != uint.MaxValue)
                {
                    // Starts from the decimal number formatted with a fixed en-US culture, so the
                    // message does not depend on the machine's locale.
                    string propertyName = propertyId.ToString(new System.Globalization.CultureInfo("en-US"));
                    // EProperties is checked before EOverriddenProperties, so an ID defined in
                    // both is reported by its EProperties name.
                    if (Enum.IsDefined(typeof(EProperties), (int)propertyId))
                    {
                        propertyName = ((EProperties)propertyId).ToString();
                    }
                    else if (Enum.IsDefined(typeof(EOverriddenProperties), (int)propertyId))
                    {
                        propertyName = ((EOverriddenProperties)propertyId).ToString();
                    }
                    this.ThrowNotImplementedException("GetPropertyTypeIdFromPropertyId", MyFormat("Property {0} not implemented.", propertyName), Slf.LogLevel.Error);
                }
                // Reached for both uint.MaxValue and reported IDs, so callers receive 0 in either
                // case.
                return typeId;
            }
        }
        /// <summary>
        /// Maps an EPA endpoint type back to a room-model data type by searching
        /// _ObjectToBlockNumberMapping for an entry whose value equals the endpoint type.
        /// </summary>
        internal EDataType GetRoomrChannelTypeFromEPA(decimal ept)
        {
            EDataType type = 0;
            // The decimal endpoint type is converted to a 16-bit value so it can be compared with
            // the mapping's values.
            UInt16 iEpt = MyConvert.ToUInt16(ept);
            if (_ObjectToBlockNumberMapping.ContainsValue(iEpt))
            {
                // Only entries whose two key components are equal are accepted, and their second
                // component is returned. The first such entry in enumeration order wins. If a
                // value matches but no entry has equal components, FirstOrDefault yields null and
                // type stays 0.
                type = _ObjectToBlockNumberMapping.Where(keyPair => keyPair.Value.Equals(iEpt) && keyPair.Key.Item1 == keyPair.Key.Item2).Select(keyPair => keyPair.Key).FirstOrDefault()?.Item2 ?? type;
            }
            else
            {
                // An endpoint type missing from the mapping is passed to
                // ThrowNotImplementedException at error level; if that call returns, the method
                // returns 0.
                this.ThrowNotImplementedException("GetRoomrChannelTypeFromEPA", MyFormat("end point type {0} not implemented", ept), Slf.LogLevel.Error);
            }
            return type;
        }

        /// <summary>
        /// Finds the room-model location ID for an EPA address given by box, endpoint type,
        /// endpoint number, block number and optional pn. It returns null when no device matches
        /// boxId.
        /// </summary>
        internal CLocationID GetRoomrLocationIdFromEPA(CVTable vtable, CKernel kernel, object boxId, ushort ept, ushort epn, decimal bn, ushort pn = 0)
        {
            CLocationID ret = null;
            // The device is looked up from the vtable and kernel by boxId, and its location ID is
            // the starting point for the result.
            CTimpDeviceProps device = this.GetDeviceFromEPA(vtable, kernel, boxId);
            // The object type pair is computed before the device null check, so GetObjectFromEPA
            // still runs even when the method then returns null.
            Tuple<EDataType, EDataType> objectType = this.GetObjectFromEPA((decimal)ept, bn);
            if (device == null) return ret;
            // Application settings belong to the device itself, so the device's own location ID is
            // returned directly.
            if (objectType.Item1 == EDataType.APPLICATION_SETTINGS)
            {
                ret = device.LocationID;
            }
            else
            {
                // All other object types are resolved by the overload that takes the device and
                // object type, passing through the endpoint, block and pn values.
                ret = this.GetRoomrLocationIdFromEPA(kernel, ept, epn, bn, pn, device, objectType);
            }
            return ret;
        }
    }
}
