/*
 * Converts the RmrProtocol_V10 room model held by Kernel into EPA-side objects, kept in
 * per-configuration lists on E2RCommon and in this class's maps: _Groups (name to objects),
 * _GLinkAssignmentMapping and _GLinkAssignmentReferenceMapping (endpoint type and number to glink
 * index) and _RoomProperties (room name to commands). ParseRooms walks each physical room, and
 * ParseSubrooms hands each usable subroom to ParsePresets, which runs one parser per channel kind
 * with the preset name as the config key. Glink indices all come from one running counter,
 * _GLinkIndex, so the order of calls decides which index each endpoint receives. The
 * output-reference parsers link microphones to an output, speaker or virtual reference by writing
 * one glink into both sides.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using Slf;

using RmrProtocol_V10;

using ZenteZo;



namespace CyviVia
{
    partial class RoomRConverter
    {
        #region Methods

        /// <summary>
        /// Links each output reference to its destination channel and to its source microphones.
        /// For every entry it derives a destination endpoint type and system number, gets a
        /// reference glink for that pair, and writes the glink into the destination's REF_CHAN and
        /// into each listed microphone's EBUSS_CHAN. It only edits objects already present in
        /// E2RCommon's lists for configName, so the outputs, speakers, huddle lists and microphone
        /// lists for that config must be parsed first or nothing is found to update.
        /// </summary>
        private bool ParseOutputRefProps(string subroomName, string configName, RmrProtocol_V10.COutputRefProps[] outputRefProps)
        {
            bool retVal = true;
            // Entries are handled in array order, so a destination or microphone named by several
            // entries ends up with the glink of the last entry that reaches it.
            foreach (RmrProtocol_V10.COutputRefProps outputRefProp in outputRefProps)
            {
                ushort eptDest = 0;
                // The destination's object type is read from the last node of
                // OutputChannelLocationID, while the device is taken from node 0 further down.
                var destObjType = outputRefProp.OutputChannelLocationID.IDNode[outputRefProp.OutputChannelLocationID.IDNode.Length - 1].Type;
                // Maps the protocol object type to the endpoint-type code used in the branches
                // below. Any other type leaves eptDest at 0, so no destination branch below fires,
                // but the reference glink is still allocated and the microphones still receive it.
                switch (destObjType)
                {
                    case (uint)RmrProtocol_V10.Constants.EDataType.OBJ_TYPE_LSP:
                        eptDest = 7;
                        break;
                    case (uint)RmrProtocol_V10.Constants.EDataType.OBJ_TYPE_SPKR:
                        eptDest = 8;
                        break;
                    case (uint)RmrProtocol_V10.Constants.EDataType.OBJ_TYPE_HUDL:
                        eptDest = 40;
                        break;
                    case (uint)RmrProtocol_V10.Constants.EDataType.OBJ_TYPE_HUDSPK:
                        eptDest = 41;
                        break;
                }

                // The first node's ObjectID is the model ID that GetFwDidFromModelID turns into a
                // firmware device ID for numbering.
                uint fwDid = EPPT2RoomRCommon.GetFwDidFromModelID(outputRefProp.OutputChannelLocationID.IDNode[0].ObjectID, Kernel);

                decimal destSepn = 0;
                // The system number combines that device ID with the last node's ObjectID plus
                // one. The same pairing is used for the custom references and user agents in this
                // file, so equal inputs give equal numbers.
                destSepn = EPPT2RoomRCommon.GetSystemNumbering(
                    fwDid,
                    outputRefProp.OutputChannelLocationID.IDNode[outputRefProp.OutputChannelLocationID.IDNode.Length - 1].ObjectID + 1);



                // Keyed on (eptDest, destSepn), so every output reference that targets the same
                // destination shares one glink instead of taking a new index each time.
                uint destGlink = GetGLinkForReference(eptDest, destSepn, outputRefProp.Name);
                // Each branch checks that the config exists, then updates only the first object
                // whose ID equals destSepn and stops. When no ID matches, the destination is left
                // unchanged without any error.
                if (eptDest == (ushort)EPPT2RoomRCommon.EEPT.Output_Line)
                {
                    if (E2RCommon._Outputs.ContainsKey(configName))
                    {
                        foreach (var output in E2RCommon._Outputs[configName])
                        {
                            if (output.ID == destSepn)
                            {
                                output.TIMP013Output_LineEBUSS.EBUSS_REF_CHAN = MyConvert.ToUInt16(destGlink);
                                break;
                            }
                        }
                    }
                }
                else if (eptDest == (ushort)EPPT2RoomRCommon.EEPT.Speaker)
                {
                    if (E2RCommon._Speakers.ContainsKey(configName))
                    {
                        foreach (var speaker in E2RCommon._Speakers[configName])
                        {
                            if (speaker.ID == destSepn)
                            {
                                speaker.TIMP017SpeakerEBUSS.TIMP017SpeakerEBUSS_EBUSS_REF_CHAN = MyConvert.ToUInt16(destGlink);
                                break;
                            }
                        }
                    }
                }
                else if (eptDest == (ushort)EPPT2RoomRCommon.EEPT.HOutput)
                {
                    if (E2RCommon._HuddleOuts.ContainsKey(configName))
                    {
                        foreach (var speaker in E2RCommon._HuddleOuts[configName])
                        {
                            if (speaker.ID == destSepn)
                            {
                                speaker.HUD001HOutput_LineEBUSS.HUD001HOutput_LineEBUSS_EBUSS_REF_CHAN = MyConvert.ToUInt16(destGlink);
                                break;
                            }
                        }
                    }
                }
                else if (eptDest == (ushort)EPPT2RoomRCommon.EEPT.HSpeaker)
                {
                    if (E2RCommon._HuddleSpeakers.ContainsKey(configName))
                    {
                        foreach (var speaker in E2RCommon._HuddleSpeakers[configName])
                        {
                            if (speaker.ID == destSepn)
                            {
                                speaker.HUD001HSpeakerEBUSS.HUD001HSpeakerEBUSS_EBUSS_REF_CHAN = MyConvert.ToUInt16(destGlink);
                                break;
                            }
                        }
                    }
                }


                // GetSepnsFromList resolves the source components into (endpoint type, system
                // number) pairs. Each matching microphone then gets the destination's glink as its
                // EBUSS_CHAN, which ties it to that reference.
                var seps = E2RCommon.GetSepnsFromList(subroomName, configName, outputRefProp.MicRefOutputRefCpts, Kernel);
                foreach (var sep in seps)
                {
                    // Unlike the destination branches, these index the microphone dictionaries
                    // directly, so configName must already have a list for every microphone kind
                    // that the sources resolve to. Types other than the four handled here are
                    // ignored.
                    if (sep.Item1 == (ushort)EPPT2RoomRCommon.EEPT.Microphone)
                    {
                        foreach (var micRef in E2RCommon._Microphones[configName])
                        {
                            if (micRef.ID == sep.Item2)
                            {
                                micRef.TIMP013MicrophoneEBUSS.EBUSS_CHAN = MyConvert.ToUInt16(destGlink);
                                break;
                            }
                        }

                    }
                    else if (sep.Item1 == (ushort)EPPT2RoomRCommon.EEPT.SR_Microphone)
                    {
                        foreach (var micRef in E2RCommon._SRMicrophones[configName])
                        {
                            if (micRef.ID == sep.Item2)
                            {
                                micRef.TIMP018SRMicrophoneEBUSS.TIMP018SRMicrophoneEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(destGlink);
                                break;
                            }
                        }

                    }
                    else if (sep.Item1 == (ushort)EPPT2RoomRCommon.EEPT.Beamforming_Mic)
                    {
                        foreach (var micRef in E2RCommon._BeamFormingMicrophones[configName])
                        {
                            if (micRef.ID == sep.Item2)
                            {
                                micRef.TIMP013Beamforming_MicEBUSS.TIMP013Beamforming_MicEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(destGlink);
                                break;
                            }
                        }
                    }
                    else if (sep.Item1 == (ushort)EPPT2RoomRCommon.EEPT.HMicrophone)
                    {
                        foreach (var micRef in E2RCommon._HuddleMics[configName])
                        {
                            if (micRef.ID == sep.Item2)
                            {
                                micRef.HUD001HMicrophoneEBUSS.HUD001HMicrophoneEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(destGlink);
                                break;
                            }
                        }
                    }
                }

            }
            // Always true here, since no step assigns retVal. Failures inside the loop are not
            // turned into a false result.
            return retVal;
        }

        /// <summary>
        /// Builds one virtual reference per entry. Each one gets its own glink, a mirror target
        /// taken from the output channel, exclusion crosspoints, and the source microphones routed
        /// to it. The finished list replaces any earlier virtual-reference list for configName.
        /// </summary>
        private bool ParseOutputRefCustomProps(string subroomName, string configName, RmrProtocol_V10.COutputRefCustomProps[] outputRefProps)
        {
            bool retVal = true;

            // Collects the references built in this call. They are stored only after the loop, so
            // a config's old list is not disturbed until a full set exists.
            var customRefs = new List<CTIMP013Virtual_Reference>();

            foreach (var outputRefProp in outputRefProps)
            {
                ushort eptDest = 0;
                // Here the destination type and number come from node 1 of
                // OutputChannelLocationID, not from the last node as in ParseOutputRefProps.
                var destObjType = outputRefProp.OutputChannelLocationID.IDNode[1].Type;
                switch (destObjType)
                {
                    case (uint)RmrProtocol_V10.Constants.EDataType.OBJ_TYPE_LSP:
                        eptDest = 7;
                        break;
                    case (uint)RmrProtocol_V10.Constants.EDataType.OBJ_TYPE_SPKR:
                        eptDest = 8;
                        break;
                    case (uint)RmrProtocol_V10.Constants.EDataType.OBJ_TYPE_HUDL:
                        eptDest = 40;
                        break;
                    case (uint)RmrProtocol_V10.Constants.EDataType.OBJ_TYPE_HUDSPK:
                        eptDest = 41;
                        break;
                }
                // Destination system number: device from node 0, object index from node 1 plus
                // one. It feeds only the mirror field below.
                decimal destSepn = EPPT2RoomRCommon.GetSystemNumbering(
                    EPPT2RoomRCommon.GetFwDidFromModelID(outputRefProp.OutputChannelLocationID.IDNode[0].ObjectID, Kernel),
                    outputRefProp.OutputChannelLocationID.IDNode[1].ObjectID + 1);

                var customRef = new CTIMP013Virtual_Reference();

                // The reference's own number comes from its LocationID: device from the first
                // node, index from the last node's ObjectID plus one. It becomes the reference ID
                // and the key for its glink.
                decimal sepn = EPPT2RoomRCommon.GetSystemNumbering(
                    EPPT2RoomRCommon.GetFwDidFromModelID(outputRefProp.LocationID.IDNode[0].ObjectID, Kernel),
                    outputRefProp.LocationID.IDNode[outputRefProp.LocationID.IDNode.Length - 1].ObjectID + 1);

                // The reference-glink map is shared with ParseOutputRefProps, so a repeated
                // (Virtual_Reference, sepn) pair reuses the same index.
                uint GLinkIndex = GetGLinkForReference((ushort)EPPT2RoomRCommon.EEPT.Virtual_Reference, sepn, outputRefProp.Name);
                customRef.ID = MyConvert.ToUInt32(sepn);
                customRef.RmrLabel = outputRefProp.Name;
                customRef.TIMP013Virtual_ReferenceEBUSS.TIMP013Virtual_ReferenceEBUSS_EBUSS_REF_CHAN = MyConvert.ToUInt16(GLinkIndex);
                // A destination code of 7 or 40 fills MIRROR_OUTPUT. Every other code, including 0
                // for an unrecognised type, fills MIRROR_SPEAKER.
                if (eptDest == 7 || eptDest == 40)
                {
                    customRef.TIMP013Virtual_ReferenceMIRROR.MIRROR_OUTPUT = MyConvert.ToUInt16(destSepn);
                }
                else
                {
                    customRef.TIMP013Virtual_ReferenceMIRROR.MIRROR_SPEAKER = MyConvert.ToUInt16(destSepn);
                }
                customRefs.Add(customRef);

                // The reference is registered under its label only if no group with that name
                // exists yet. An earlier channel or component with the same name keeps the slot.
                var tmpGroup = new List<object> { customRef };
                if (!_Groups.ContainsKey(customRef.RmrLabel))
                {
                    _Groups.Add(customRef.RmrLabel, tmpGroup);
                }

                var tuple = new Tuple<ushort, uint>((ushort)EPPT2RoomRCommon.EEPT.Virtual_Reference, customRef.ID);

                // This is a second map, separate from the reference map used above, so a new
                // reference can take two indices. For example, with _GLinkIndex at 10, the
                // REF_CHAN gets 10, this map stores 11, and the counter ends at 12.
                if (!_GLinkAssignmentMapping.ContainsKey(tuple))
                {
                    E2RCommon.ThrowNotImplementedException(
                        "TIMP013Output_Line_BlockNumber",
                        string.Format("adding glink {0} for {1}", _GLinkIndex, outputRefProp.Name), Slf.LogLevel.Info);
                    _GLinkAssignmentMapping.Add(tuple, _GLinkIndex++);
                }


                // Each exclusion component becomes a crosspoint from that input channel to this
                // virtual reference. Components that GetObjectFromModelId cannot resolve (null
                // result) are skipped without error.
                foreach (var exclusionOutputRef in outputRefProp.ExclusionOutputRefCpts)
                {
                    string matRow = string.Empty;
                    // matRow starts empty and is filled through the ref parameter. It becomes the
                    // crosspoint's input group, alongside the endpoint type and number in the
                    // returned tuple.
                    var tmpTuple = GetObjectFromModelId(subroomName, configName, exclusionOutputRef.InputChannelID, ref matRow);

                    if (tmpTuple != null)
                    {
                        var cmtx = new CrosspointEntry
                        {
                            MTX_EPTI = tmpTuple.Item1,
                            MTX_EPNI = tmpTuple.Item2,
                            MTX_IG = matRow,
                            MTX_EPTO = (decimal)EPPT2RoomRCommon.EEPT.Virtual_Reference,
                            MTX_EPNO = customRef.ID,
                            MTX_OG = customRef.RmrLabel,
                            MTX_CPE = "1",

                        };

                        // Each length field is derived from the string set just before it, so a
                        // change to MTX_CPE, MTX_CPAT or MTX_CPAV must keep its paired length
                        // assignment in step.
                        cmtx.MTX_CPEL = E2RCommon.AdjustStringLength(cmtx.MTX_CPE.Length);
                        cmtx.MTX_CPAT = ".";
                        cmtx.MTX_CPATL = E2RCommon.AdjustStringLength(cmtx.MTX_CPAT.Length);
                        cmtx.MTX_CPAV = ".";
                        cmtx.MTX_CPAVL = E2RCommon.AdjustStringLength(cmtx.MTX_CPAV.Length);


                        // The crosspoint list for a config is created on first use and then added
                        // to, so crosspoints from earlier calls for the same config are kept.
                        if (!E2RCommon._Crosspoints.ContainsKey(configName))
                        {
                            E2RCommon._Crosspoints.Add(configName, new List<CrosspointEntry>());
                        }

                        E2RCommon._Crosspoints[configName].Add(cmtx);
                    }
                }


                // As in ParseOutputRefProps, the listed microphones are pointed at this reference
                // by giving them its glink. The dictionaries are indexed directly, so the config
                // must have a list for each microphone kind that appears.
                var seps = E2RCommon.GetSepnsFromList(subroomName, configName, outputRefProp.MicRefOutputRefCpts, Kernel);
                foreach (var sep in seps)
                {
                    if (sep.Item1 == (ushort)EPPT2RoomRCommon.EEPT.Microphone)
                    {
                        foreach (var micRef in E2RCommon._Microphones[configName])
                        {
                            if (micRef.ID == sep.Item2)
                            {
                                micRef.TIMP013MicrophoneEBUSS.EBUSS_CHAN = MyConvert.ToUInt16(GLinkIndex);
                                break;
                            }
                        }

                    }
                    else if (sep.Item1 == (ushort)EPPT2RoomRCommon.EEPT.SR_Microphone)
                    {
                        foreach (var micRef in E2RCommon._SRMicrophones[configName])
                        {
                            if (micRef.ID == sep.Item2)
                            {
                                micRef.TIMP018SRMicrophoneEBUSS.TIMP018SRMicrophoneEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(GLinkIndex);
                                break;
                            }
                        }

                    }
                    else if (sep.Item1 == (ushort)EPPT2RoomRCommon.EEPT.Beamforming_Mic)
                    {
                        foreach (var micRef in E2RCommon._BeamFormingMicrophones[configName])
                        {
                            if (micRef.ID == sep.Item2)
                            {
                                micRef.TIMP013Beamforming_MicEBUSS.TIMP013Beamforming_MicEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(GLinkIndex);
                                break;
                            }
                        }
                    }
                    else if (sep.Item1 == (ushort)EPPT2RoomRCommon.EEPT.HMicrophone)
                    {
                        foreach (var micRef in E2RCommon._HuddleMics[configName])
                        {
                            if (micRef.ID == sep.Item2)
                            {
                                micRef.HUD001HMicrophoneEBUSS.HUD001HMicrophoneEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(GLinkIndex);
                                break;
                            }
                        }
                    }

                }

            }

            // The stored list is replaced only when at least one reference was built. An empty
            // input leaves any earlier list for configName in place.
            if (customRefs.Count > 0)
            {
                if (E2RCommon._VirtualRefs.ContainsKey(configName))
                {
                    E2RCommon._VirtualRefs.Remove(configName);
                }
                E2RCommon._VirtualRefs.Add(configName, customRefs);
            }

            return retVal;
        }

        /// <summary>
        /// Returns a stable glink for an (endpoint type, system number) pair, taking the next value
        /// of the shared _GLinkIndex counter the first time a pair is seen. Callers that pass the
        /// same pair, from either output-reference parser, get the same index back.
        /// </summary>
        private uint GetGLinkForReference(ushort ept, decimal sepn, string name)
        {
            uint GLinkIndex;

            // The decimal system number is converted to uint for the key, so the key matches the
            // uint IDs used by the other glink map.
            var tuple = new Tuple<ushort, uint>(ept, MyConvert.ToUInt32(sepn));

            if (_GLinkAssignmentReferenceMapping.ContainsKey(tuple))
            {
                GLinkIndex = _GLinkAssignmentReferenceMapping[tuple];
            }
            else
            {

                E2RCommon.ThrowNotImplementedException(
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    string.Format("adding glink {0} for {1}", _GLinkIndex, name), Slf.LogLevel.Info);
                // Post-increment: the current counter value is returned and stored, and the
                // counter moves on. For example, with _GLinkIndex at 5, a new pair gets 5 and the
                // counter becomes 6; a later call with the same pair returns 5 and leaves the
                // counter at 6.
                GLinkIndex = _GLinkIndex++;
                _GLinkAssignmentReferenceMapping.Add(tuple, GLinkIndex);
            }

            return GLinkIndex;
        }

        /// <summary>
        /// Returns true and does no other work.
        /// </summary>
        private bool ParseOutputRefs()
        {
            bool retVal = true;

            return retVal;
        }

        /// <summary>
        /// Converts each output channel into a CTIMP013Output_Line, gives it a glink, and registers
        /// it by channel name. The list is then stored for configName. ParseOutputRefProps later
        /// looks up these objects by ID to set their REF_CHAN.
        /// </summary>
        private bool ParseOutputs(string configName, RmrProtocol_V10.COutput[] outputs, ref EPAT2RoomR.EErrorCodes error)
        {
            bool retVal = true;

            var temp = new List<CTIMP013Output_Line>();

            foreach (var output in outputs)
            {
                try
                {
                    CTIMP013Output_Line tempOutput = new CTIMP013Output_Line();
                    // The ID used for the glink key below is whatever CopyRoomRToEPA writes into
                    // tempOutput.
                    CopyRoomRToEPA(output, ref tempOutput);
                    // The object joins the result list before the glink and group steps, so it
                    // stays in the list even if one of those later steps throws.
                    temp.Add(tempOutput);

                    var destTuple = new Tuple<ushort, uint>((ushort)EPPT2RoomRCommon.EEPT.Output_Line, tempOutput.ID);

                    // An output whose (Output_Line, ID) pair is already mapped keeps its earlier
                    // glink. Only a new pair consumes an index from _GLinkIndex.
                    if (!_GLinkAssignmentMapping.ContainsKey(destTuple))
                    {
                        E2RCommon.ThrowNotImplementedException(
                            System.Reflection.MethodBase.GetCurrentMethod().Name,
                            string.Format("adding glink {0} for {1}", _GLinkIndex, output.ChannelName), Slf.LogLevel.Info);
                        _GLinkAssignmentMapping.Add(destTuple, _GLinkIndex++);
                    }

                    // First name wins: a channel whose name is already a group key is not added to
                    // _Groups.
                    if (!_Groups.ContainsKey(output.ChannelName))
                    {
                        var tmpGroup = new List<object> { tempOutput };
                        _Groups.Add(output.ChannelName, tmpGroup);
                    }
                }
                catch
                {
                    // A failing output is dropped, or kept if it was already added, and the
                    // conversion goes on. The error is only ever set to PartialConversionFailed
                    // and never reset, so one failure marks the whole run.
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }

            // The config's list is replaced only when something converted. If every item failed or
            // the array was empty, the previous list stays.
            if (temp.Count > 0)
            {
                if (E2RCommon._Outputs.ContainsKey(configName))
                {
                    E2RCommon._Outputs.Remove(configName);
                }
                E2RCommon._Outputs.Add(configName, temp);
            }
            return retVal;
        }

        /// <summary>
        /// Registers group entries for some physical components: Dante receivers for types 6 and 7
        /// that have a secondary name, and user agents for type 10. Other types are skipped. A
        /// component that throws sets PartialConversionFailed and the loop moves on to the next
        /// one.
        /// </summary>
        private bool ParsePhysicalComponents(CPhysicalComponent[] physicalComponents, ref EPAT2RoomR.EErrorCodes error)
        {
            bool retVal = true;

            foreach (var physicalComponent in physicalComponents)
            {
                try
                {
                    if (physicalComponent.PhysicalComponentType == 6u ||
                        physicalComponent.PhysicalComponentType == 7u)
                    {
                        // Components of these types with an empty SecondaryName add nothing.
                        if (physicalComponent.SecondaryName != string.Empty)
                        {
                            uint addValue = 0;
                            // The step per card depends on the device product. Any product not
                            // listed uses 16.
                            switch ((DeviceInfo.ProductID)physicalComponent.DeviceType)
                            {
                                case DeviceInfo.ProductID.TI1001_AVC_32_IO:
                                    addValue = 128;
                                    break;

                                case DeviceInfo.ProductID.TI1002_CHORUS_C1:
                                    addValue = 256;
                                    break;
                                case DeviceInfo.ProductID.TI1000_SHOWUS_AVC_16:
                                    addValue = 64;
                                    break;

                                default:
                                    addValue = 16;
                                    break;
                            }

                            // The receiver ID is the component ID plus step times CardID. For
                            // example, with the default step 16, ID 3 on CardID 2 gives 35. With
                            // CardID 0 the ID is unchanged.
                            CTIMP013Dante_Rx danteRx3000 = new CTIMP013Dante_Rx
                            {
                                ID = physicalComponent.ID + addValue * physicalComponent.CardID
                            };

                            var retList = new List<object> { danteRx3000 };

                            if (!_Groups.ContainsKey(physicalComponent.SecondaryName))
                            {
                                _Groups.Add(physicalComponent.SecondaryName, retList);
                            }
                        }
                    }

                    else if (physicalComponent.PhysicalComponentType == 10u)
                    {
                        // The user-agent ID is built the same way as channel numbers: device from
                        // IDofDevice, index from DeviceConnectorIndex plus one. It is registered
                        // under the component's Name, not its secondary name.
                        CTIMP014User_Agent userAgent = new CTIMP014User_Agent
                        {
                            ID = MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(EPPT2RoomRCommon.GetFwDidFromModelID(physicalComponent.IDofDevice, Kernel), physicalComponent.DeviceConnectorIndex + 1)),
                        };

                        var retList = new List<object> { userAgent };
                        _Groups.Add(physicalComponent.Name, retList);
                    }
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Parses every preset of a subroom, using the preset name as the config key for all
        /// per-channel lists. retVal is overwritten by each call, so the result is that of the last
        /// parser for the last preset, and true when there are no presets. Errors are gathered
        /// through the shared ref error.
        /// </summary>
        private bool ParsePresets(CPhysicalRoom room, string subroomName, CPreset[] presets, ref EPAT2RoomR.EErrorCodes error)
        {
            bool retVal = true;

            foreach (var preset in presets)
            {
                // The parsers run in a fixed order. Because group registration keeps the first
                // name seen, this order also decides which object owns a channel name that appears
                // in more than one list.
                retVal = ParseBasicMicrophones(preset.Name, preset.BasicMicrophones,
                    ref error);
                retVal = ParseBeamFormingMicrophones(preset.Name,
                    preset.BeamFormingMicrophones, ref error);
                retVal = ParseCrosspoints(room, preset.Name, preset.Crosspoints,
                    ref error);
                retVal = ParseCustomEvents(preset.ConvergeMatrixEvents, ref error);
                retVal = ParseDanteInput(preset.Name, preset.DanteInput, ref error);
                retVal = ParseDanteOutput(preset.Name, preset.DanteOutput, ref error);
                retVal = ParseDialogMicrophones(preset.Name,
                    preset.DialogMicrophones, ref error);
                retVal = ParseEventActions(preset.Name, preset.EventActions, ref error);
                retVal = ParseFaders(preset.Name, preset.Faders, ref error);
                // This parser receives no error reference, so its failures cannot set
                // PartialConversionFailed through this call.
                retVal = ParseGatingGroupPropsObjs(subroomName, preset.Name, preset.GatingGroupPropsObjs);
                retVal = ParseHuddleAuxReceives(preset.Name,
                    preset.HuddleAuxReceives, ref error);
                retVal = ParseHuddleAuxTransmits(preset.Name,
                    preset.HuddleAuxTransmits, ref error);
                retVal = ParseHuddleLineInputs(preset.Name,
                    preset.HuddleLineInputs, ref error);
                retVal = ParseHuddleMicrophones(preset.Name,
                    preset.HuddleMicrophones, ref error);
                retVal = ParseHuddleOutputs(preset.Name, preset.HuddleOutputs,
                    ref error);
                retVal = ParseHuddleProcBlocks(preset.Name,
                    preset.HuddleProcBlocks, ref error);
                retVal = ParseHuddleSpeakerOutputs(preset.Name,
                    preset.HuddleSpeakerOutputs, ref error);
                retVal = ParseInputs();
                retVal = ParseMicrophones(preset.Name, preset.Microphones, ref error);
                retVal = ParseStandardMicrophones(preset.Name, preset.StandardMicrophone, ref error);
                retVal = ParseOutputGRs(preset.Name, preset.OutputGRs, ref error);
                // Outputs are parsed before speaker outputs and all the huddle lists. Any glink
                // order that depends on _GLinkIndex follows this sequence.
                retVal = ParseOutputs(preset.Name, preset.Outputs, ref error);
                retVal = ParseProcBlocks(preset.Name, preset.ProcBlocks, ref error);
                retVal = ParseSpeakerOutputs(preset.Name, preset.SpeakerOutput,
                    ref error);
                retVal = ParseTelcoReceives(preset.Name, preset.TelcoReceives, ref error);
                retVal = ParseTelcoTransmits(preset.Name, preset.TelcoTransmits,
                    ref error);
                retVal = ParseUsbReceives(preset.Name, preset.UsbReceives, ref error);
                retVal = ParseUsbTransmits(preset.Name, preset.UsbTransmits, ref error);
                retVal = ParseVoipReceives(preset.Name, preset.VoipReceives, ref error);
                retVal = ParseVoipTransmits(preset.Name, preset.VoipTransmits, ref error);
            }

            return retVal;
        }

        /// <summary>
        /// Converts processing blocks into CTIMP013Processing objects, allocates one glink per new
        /// (Processing, ID) pair, and registers each by channel name. This follows the same
        /// store-and-replace pattern as ParseOutputs.
        /// </summary>
        private bool ParseProcBlocks(string configName, CProcBlock[] procBlocks, ref EPAT2RoomR.EErrorCodes error)
        {
            bool retVal = true;

            var temp = new List<CTIMP013Processing>();

            foreach (var procBlock in procBlocks)
            {
                try
                {
                    CTIMP013Processing tempProcBlock = new CTIMP013Processing();
                    CopyRoomRToEPA(procBlock, ref tempProcBlock);
                    temp.Add(tempProcBlock);

                    var destTuple = new Tuple<ushort, uint>((ushort)EPPT2RoomRCommon.EEPT.Processing, tempProcBlock.ID);

                    // Processing blocks draw from the same _GLinkIndex counter as outputs and
                    // speakers, so adding or removing blocks shifts the indices given to anything
                    // parsed after them.
                    if (!_GLinkAssignmentMapping.ContainsKey(destTuple))
                    {
                        E2RCommon.ThrowNotImplementedException(
                            System.Reflection.MethodBase.GetCurrentMethod().Name,
                            string.Format("adding glink {0} for {1}", _GLinkIndex, procBlock.ChannelName), Slf.LogLevel.Info);
                        _GLinkAssignmentMapping.Add(destTuple, _GLinkIndex++);
                    }

                    var tmpGroup = new List<object> { tempProcBlock };
                    if (!_Groups.ContainsKey(procBlock.ChannelName))
                    {
                        _Groups.Add(procBlock.ChannelName, tmpGroup);
                    }
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }

            // Replaces the stored list only when at least one block converted. An empty or fully
            // failed input keeps the old list.
            if (temp.Count > 0)
            {
                if (E2RCommon._ProcBlocks.ContainsKey(configName))
                {
                    E2RCommon._ProcBlocks.Remove(configName);
                }
                E2RCommon._ProcBlocks.Add(configName, temp);
            }

            return retVal;
        }

        /// <summary>
        /// Returns true and does no other work.
        /// </summary>
        private bool ParseRoomChannels()
        {
            bool retVal = true;
            return retVal;
        }

        /// <summary>
        /// Top-level pass over Kernel.PhysicalRooms. For each room it runs the room-level and
        /// subroom parsers, then builds the room's command list: one add-room command followed by
        /// the default presets. It returns the last parser result from the last room.
        /// </summary>
        private bool ParseRooms(ref EPAT2RoomR.EErrorCodes error)
        {
            bool retVal = true;

            foreach (var room in Kernel.PhysicalRooms)
            {
                retVal = ParseCommands();
                retVal = ParseControllers();
                retVal = ParseDeviceResources();
                retVal = ParseDividers(room.Dividers, room.ID, room.Name);
                retVal = ParseEventActions(room.Name, room.EventAction, ref error);
                retVal = ParseGatingGroups();
                retVal = ParseGPIOControlPins();
                retVal = ParseGPIOStatusPins();
                retVal = ParseLogicalComponents();
                retVal = ParseMacros(room.Macros, ref error);
                retVal = ParseOutputRefs();
                // Physical components are registered in _Groups before subrooms and presets are
                // parsed, so a channel whose name matches a component name does not replace the
                // component's group.
                retVal = ParsePhysicalComponents(room.PhysicalComponents, ref error);
                retVal = ParseRoomChannels();
                // All per-config lists, glink assignments and channel groups for this room's
                // presets are produced inside this call.
                retVal = ParseSubrooms(room, room.Subrooms, room.ID, ref error);
                retVal = ParseTimedEvents(room.TimedEvents, ref error);
                retVal = ParseVirtualReferences(room.VirtualReferences, ref error);
                retVal = ParseComponentGroups(room, room.ComponentGroups, ref error);

                var roomCmds = new List<CROOMCmd>();
                HasGPIO(room.Dividers);

                // ROOM_OPT 1 with ROOM_RN set to the room ID, V1 "0" and the other texts empty.
                // Each length field is derived from the string just assigned, so the two must
                // change together.
                CROOMCmd roomCmdAddRoom = new CROOMCmd();
                roomCmdAddRoom.ROOM.ROOM_MSG = string.Empty;
                roomCmdAddRoom.ROOM.ROOM_MSGL = E2RCommon.AdjustStringLength(roomCmdAddRoom.ROOM.ROOM_MSG.Length);
                roomCmdAddRoom.ROOM.ROOM_OPT = 1;
                roomCmdAddRoom.ROOM.ROOM_RN = room.ID;
                roomCmdAddRoom.ROOM.ROOM_V1 = "0";
                roomCmdAddRoom.ROOM.ROOM_V1L = E2RCommon.AdjustStringLength(roomCmdAddRoom.ROOM.ROOM_V1.Length);
                roomCmdAddRoom.ROOM.ROOM_V2 = string.Empty;
                roomCmdAddRoom.ROOM.ROOM_V2L = E2RCommon.AdjustStringLength(roomCmdAddRoom.ROOM.ROOM_V2.Length);
                roomCmdAddRoom.ROOM.ROOM_V3 = string.Empty;
                roomCmdAddRoom.ROOM.ROOM_V3L = E2RCommon.AdjustStringLength(roomCmdAddRoom.ROOM.ROOM_V3.Length);
                roomCmdAddRoom.ROOM.ROOM_V4 = string.Empty;
                roomCmdAddRoom.ROOM.ROOM_V4L = E2RCommon.AdjustStringLength(roomCmdAddRoom.ROOM.ROOM_V4.Length);
                roomCmds.Add(roomCmdAddRoom);

                // Default presets are appended after the add-room command, so that command is
                // always first in this room's list.
                GetDefaultPresets(room.ID, room.Subrooms, ref roomCmds);

                // Rooms that share a name are merged: later rooms append their commands to the
                // existing list instead of replacing it.
                if (_RoomProperties.ContainsKey(room.Name))
                {
                    foreach (var roomProp in roomCmds)
                    {
                        _RoomProperties[room.Name].Add(roomProp);
                    }

                }
                else
                {
                    _RoomProperties.Add(room.Name, roomCmds);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Converts speaker outputs into CTIMP017Speaker objects with glinks and name groups, then
        /// stores them for configName. ParseOutputRefProps looks up these objects by ID to set
        /// their REF_CHAN.
        /// </summary>
        private bool ParseSpeakerOutputs(string configName, CSpeakerOutput[] speakerOutput,
            ref EPAT2RoomR.EErrorCodes error)
        {
            bool retVal = true;

            var temp = new List<CTIMP017Speaker>();

            foreach (var speaker in speakerOutput)
            {
                try
                {
                    CTIMP017Speaker tempSpeaker = new CTIMP017Speaker();
                    CopyRoomRToEPA(speaker, ref tempSpeaker);
                    temp.Add(tempSpeaker);

                    var destTuple = new Tuple<ushort, uint>((ushort)EPPT2RoomRCommon.EEPT.Speaker, tempSpeaker.ID);

                    if (!_GLinkAssignmentMapping.ContainsKey(destTuple))
                    {
                        E2RCommon.ThrowNotImplementedException(
                            System.Reflection.MethodBase.GetCurrentMethod().Name,
                            string.Format("adding glink {0} for {1}", _GLinkIndex, speaker.ChannelName), Slf.LogLevel.Info);
                        _GLinkAssignmentMapping.Add(destTuple, _GLinkIndex++);
                    }

                    if (!_Groups.ContainsKey(speaker.ChannelName))
                    {
                        var tmpList = new List<object> { tempSpeaker };
                        _Groups.Add(speaker.ChannelName, tmpList);
                    }
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }

            // As with the other lists, an empty or fully failed input leaves any earlier speaker
            // list for this config in place.
            if (temp.Count > 0)
            {
                if (E2RCommon._Speakers.ContainsKey(configName))
                {
                    E2RCommon._Speakers.Remove(configName);
                }
                E2RCommon._Speakers.Add(configName, temp);
            }
            return retVal;
        }

        /// <summary>
        /// Fills _StackInfo from Kernel's stack settings. Returns false, leaving _StackInfo
        /// untouched, when there are neither TIMP nor huddle device properties.
        /// </summary>
        private bool ParseStackSettings()
        {

            // The stack name is set on the settings object before the copy, so the copy reads the
            // current name.
            Kernel.StackSettingsObj.StackName = Kernel.StackName;

            // The discovery virtual ID comes from the first TIMP device when any exists. Otherwise
            // it comes from the first huddle device.
            if (Kernel.TimpDevicePropObjs.Length > 0)
            {
                CopyRoomRToEPA(Kernel.StackSettingsObj, ref _StackInfo);
                _StackInfo.StackDevDISCOVERY.DISCOVERY_VIRTUAL_ID = Kernel.TimpDevicePropObjs[0].VirtualDID;
            }
            else if (Kernel.HuddleDeviceProps.Length > 0)
            {
                CopyRoomRToEPA(Kernel.StackSettingsObj, ref _StackInfo);
                _StackInfo.StackDevDISCOVERY.DISCOVERY_VIRTUAL_ID = Kernel.HuddleDeviceProps[0].VirtualDID;
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Converts standard microphones into CTIMP018SRMicrophone objects stored in
        /// _SRMicrophones, which the output-reference parsers later search by ID. No glink is
        /// allocated here, unlike outputs and speakers.
        /// </summary>
        private bool ParseStandardMicrophones(string configName, CStandardMicrophone[] microphones, ref EPAT2RoomR.EErrorCodes error)
        {
            bool retVal = true;

            var temp = new List<CTIMP018SRMicrophone>();

            foreach (var microphone in microphones)
            {
                // This call sits outside the try block, so an exception from it leaves the method
                // instead of being recorded as PartialConversionFailed.
                microphone.SignalGenerator.SetLocationNodes(microphone.LocationID.IDNode, true);
                try
                {
                    CTIMP018SRMicrophone tempMicrophone = new CTIMP018SRMicrophone();
                    CopyRoomRToEPA(microphone, ref tempMicrophone);
                    temp.Add(tempMicrophone);

                    var tmpGroup = new List<object> { tempMicrophone };
                    if (!_Groups.ContainsKey(microphone.ChannelName))
                    {
                        _Groups.Add(microphone.ChannelName, tmpGroup);
                    }
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }

            // Replacement happens only when at least one microphone converted.
            if (temp.Count > 0)
            {
                if (E2RCommon._SRMicrophones.ContainsKey(configName))
                {
                    E2RCommon._SRMicrophones.Remove(configName);
                }
                E2RCommon._SRMicrophones.Add(configName, temp);
            }

            return retVal;
        }

        /// <summary>
        /// Parses audio configurations and then presets for each subroom that is available or
        /// atomic. Other subrooms contribute nothing.
        /// </summary>
        private bool ParseSubrooms(CPhysicalRoom room, CSubroom[] subrooms, UInt32 roomNumber, ref EPAT2RoomR.EErrorCodes error)
        {
            bool retVal = true;

            foreach (var subroom in subrooms)
            {
                if (subroom.IsAvailable || subroom.IsAtomicSubroom)
                {
                    retVal = ParseAudioConfigurations(room, subroom.Name, subroom.ID, subroom.IsAtomicSubroom, subroom.AudioConfigurations, roomNumber, ref error);
                    retVal = ParsePresets(room, subroom.Name, subroom.Presets, ref error);
                }
            }

            // The value is that of the last ParsePresets call, or true when no subroom qualified.
            return retVal;
        }

        #endregion
    }
}
