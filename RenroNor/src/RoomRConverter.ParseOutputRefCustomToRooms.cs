/*
 * Turns parsed room-model data (custom output references, outputs, physical components, processing
 * blocks and presets) into device-side objects, and registers them in shared state on this class
 * and on E2RCommon. Each parser fills a local list and then stores it under the config name in the
 * matching E2RCommon dictionary. Along the way it registers each object's group label in _Groups
 * and gives out new channel numbers from _GLinkIndex into the GLink mappings. ParseRooms drives
 * the whole pass for each physical room, and ParsePresets hands each preset's name to the per-kind
 * parsers as the config name. Because the GLink counter and the mappings are shared, the order of
 * parser calls decides which numbers each object gets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using Slf;
using static RenroNor.EPAT2RoomR;
using Common;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.GZip;
using DaldaVan;

namespace RenroNor
{
    public partial class RoomRConverter
    {
        #region protected Method
        /// <summary>
        /// Parse the Output Reference Custom Properties in order to instantiate TIMP013Virtual_Reference objects  
        /// </summary>
        private bool ParseOutputRefCustomProps(string subroomName, string configName, RmrProtocol_V10.COutputRefCustomProps[] outputRefProps)
        {
            // Builds one virtual reference for each custom output-reference entry. It picks a port
            // kind from the last node of the entry's output-channel location, derives the
            // reference's ID (sepn) and GLink, and fills the mirror or 360 fields. Then it adds
            // exclusion crosspoints and sends the reference's GLink to the microphones listed in
            // MicRefOutputRefCpts. It always returns true; there is no try/catch here, so any
            // exception from a helper or an indexer goes up to the caller.
            bool rc = true;

            // References are gathered here first and only stored in E2RCommon._VirtualRefs after
            // the loop.
            var tempVRefs = new List<CTIMP013Virtual_Reference>();

            foreach (var orEntry in outputRefProps)
            {
                // If the last node's type matches none of the cases, ebussPort stays 0. Then none
                // of the mirror or 360 branches below runs, but the reference is still built with
                // its ID, label and GLink.
                UInt16 ebussPort = 0;
                // Reading the last element throws when IDNode is empty, and the fwDID line below
                // also needs at least two nodes.
                var ebussObjIndex = orEntry.OutputChannelLocationID.IDNode[orEntry.OutputChannelLocationID.IDNode.Length - 1].Type; //The last in the list should be the output channel
                switch (ebussObjIndex)
                {
                    case (uint)RmrProtocol_V10.EBUSObjectTypes.EBUSObjectType_EventOutput:
                        ebussPort = (UInt16)EPPT2RoomREnumerations.EBUSPorts.EBUSPort_EventOutput_Ref;
                        break;
                    case (uint)RmrProtocol_V10.EBUSObjectTypes.EBUSObjectType_Output:
                        ebussPort = (UInt16)EPPT2RoomREnumerations.EBUSPorts.EBUSPort_AudioOutput_Ref;
                        break;
                    case ((uint)RmrProtocol_V10.EBUSObjectTypes.EBUSObjectType_HuddleOutput):
                        ebussPort = (UInt16)EPPT2RoomREnumerations.EBUSPorts.EBUSPort_HuddleOutput_Ref;
                        break;
                    case (uint)RmrProtocol_V10.EBUSObjectTypes.EBUSObjectType_HuddleEventOutput:
                        ebussPort = (UInt16)EPPT2RoomREnumerations.EBUSPorts.EBUSPort_HuddleEventOutput_Ref;
                        break;
                    case (uint)RmrProtocol_V10.EBUSObjectTypes.EBUSObjectType_Virtual360Speaker:
                        ebussPort = (UInt16)EPPT2RoomREnumerations.EBUSPorts.EBUSPort_VUC16_2_360_SpeakerOutput_Ref;
                        break;
                }

                // The second node's ObjectID is passed to GetSystemNumbering plus one, so an
                // ObjectID of 0 is passed as 1, together with the FW DID looked up for the model
                // in node 0.
                var _fwDID = EPPT2RoomRCommon.GetSystemNumbering(EPPT2RoomRCommon.GetFwDidFromModelID(orEntry.OutputChannelLocationID.IDNode[0].ObjectID, Kernel),
                    orEntry.OutputChannelLocationID.IDNode[1].ObjectID + 1);

                //Add the virtual reference object
                var vRef = new CTIMP013Virtual_Reference();

                // The parent's FW DID comes from the entry's own LocationID, not from the
                // output-channel location; the 360 branch uses it as the key for its per-device
                // plink counters.
                var parentModelDid = EPPT2RoomRCommon.GetFwDidFromModelID(orEntry.LocationID.IDNode[0].ObjectID, Kernel);
                var serialNumber = E2RCommon.GetSerialNumberFromParent(orEntry.OutputChannelLocationID, Kernel);
                // The sepn found here becomes the reference's ID and the key for its GLink, so two
                // entries that resolve to the same sepn share one GLink.
                decimal sepn = E2RCommon.GetSepnFromVTable(orEntry.LocationID, serialNumber, Kernel, VTable);

                // 360-speaker references get an offset so that each 360 device has its own block
                // of IDs. For example, a multiplier of 2 adds twice MaxVuc16Per360Device to the
                // sepn from the VTable.
                if ((EPPT2RoomREnumerations.EBUSPorts)ebussPort == EPPT2RoomREnumerations.EBUSPorts.EBUSPort_VUC16_2_360_SpeakerOutput_Ref)
                {
                    var multipler = GetMultiplier(orEntry.LocationID);
                    sepn = sepn + ((UInt32)EPPT2RoomREnumerations.EpptConstants.MaxVuc16Per360Device * multipler);
                }
 
                // GetGLinkForReference returns the same number on each call for a given
                // VirtualReference port and sepn, so this GLink is stable for the sepn and is
                // reused below for the microphone channels and the plink-down mapping.
                var glink = GetGLinkForReference((ushort)EPPT2RoomREnumerations.EBUSPorts.EBUSPort_VirtualReference, sepn, orEntry.Name); 
                // The ID is the sepn after any 360 offset; the crosspoints and the
                // _GLinkAssignmentMapping key below depend on it.
                vRef.ID = MyConvert.ToUInt32(sepn);
                vRef.RmrLabel = orEntry.Name;

                vRef.TIMP013Virtual_ReferenceLEVEL.TIMP013Virtual_ReferenceLEVEL_LEVEL_LABEL = orEntry.Name;

                // The ebuss reference channel is the GLink from GetGLinkForReference, narrowed to
                // 16 bits.
                vRef.TIMP013Virtual_ReferenceEBUSS.TIMP013Virtual_ReferenceEBUSS_EBUSS_REF_CHAN = MyConvert.ToUInt16(glink);

                // Event outputs (normal or huddle) mirror the fwDID into MIRROR_OUTPUT, and audio
                // outputs (normal or huddle) mirror it into MIRROR_SPEAKER; only the 360 case
                // fills the BMA360 fields.
                if ((EPPT2RoomREnumerations.EBUSPorts)ebussPort == EPPT2RoomREnumerations.EBUSPorts.EBUSPort_EventOutput_Ref ||
                    (EPPT2RoomREnumerations.EBUSPorts)ebussPort == EPPT2RoomREnumerations.EBUSPorts.EBUSPort_HuddleEventOutput_Ref)
                {
                    vRef.TIMP013Virtual_ReferenceMIRROR.MIRROR_OUTPUT = MyConvert.ToUInt16(_fwDID);
                }
                else if ((EPPT2RoomREnumerations.EBUSPorts)ebussPort == EPPT2RoomREnumerations.EBUSPorts.EBUSPort_AudioOutput_Ref ||
                            (EPPT2RoomREnumerations.EBUSPorts)ebussPort == EPPT2RoomREnumerations.EBUSPorts.EBUSPort_HuddleOutput_Ref)
                {
                    vRef.TIMP013Virtual_ReferenceMIRROR.MIRROR_SPEAKER = MyConvert.ToUInt16(_fwDID);
                }
                else if ((EPPT2RoomREnumerations.EBUSPorts) ebussPort == EPPT2RoomREnumerations.EBUSPorts.EBUSPort_VUC16_2_360_SpeakerOutput_Ref)
                {
                    vRef.TIMP013Virtual_ReferenceBMA360.BMA360_SPEAKER = MyConvert.ToUInt16(_fwDID);
                    // The key is the parent device, the VirtualReference port and the sepn
                    // narrowed to 16 bits. So the same sepn under the same parent device always
                    // gets the same plink up and down channels.
                    var parentorRefSepn = new Tuple<UInt32, UInt16, UInt16>(parentModelDid, (UInt16)EPPT2RoomREnumerations.EBUSPorts.EBUSPort_VirtualReference, MyConvert.ToUInt16(sepn));
                    // A new key takes the current up-counter value for this parent device, and the
                    // counter then moves on by one. For example, a counter at 3 gives this key 3
                    // and leaves the counter at 4; a key seen before keeps its first value.
                    if (!_PLinkUpMapping.ContainsKey(parentorRefSepn))
                    {
                        E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, $"adding plink up {parentorRefSepn} with value {_PlinkUpIndex[parentModelDid]} for {orEntry.Name}", LogLevel.DVR);
                        _PLinkUpMapping.Add(parentorRefSepn, _PlinkUpIndex[parentModelDid]++);
                    }
                    // The plink up channel is stored as the 360 input channel, narrowed to a byte.
                    vRef.TIMP013Virtual_ReferenceBMA360.BMA360_INPUT_CHANNEL = MyConvert.ToByte(_PLinkUpMapping[parentorRefSepn]);

                    // The down counter works like the up counter but on its own per-device counter
                    // and mapping, so the up and down values can differ for the same key.
                    if (!_PLinkDownMapping.ContainsKey(parentorRefSepn))
                    {
                        E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, $"adding plink dn {parentorRefSepn} with value {_PlinkDownIndex[parentModelDid]} for {orEntry.Name}", LogLevel.DVR);
                        _PLinkDownMapping.Add(parentorRefSepn, _PlinkDownIndex[parentModelDid]++);
                    }
                    vRef.TIMP013Virtual_ReferenceBMA360.BMA360_OUTPUT_CHANNEL = MyConvert.ToByte(_PLinkDownMapping[parentorRefSepn]);

                    //add the glink for the plink down
                    var plinkDnGlInk = new Tuple<UInt16, UInt32>((UInt16)EPPT2RoomREnumerations.EBUSPorts.EBUSPort_PinkOutput,
                        MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(parentModelDid, _PLinkDownMapping[parentorRefSepn])));
                    // The PinkOutput port at the device-numbered plink-down channel is mapped to
                    // this reference's GLink. If that port already had a mapping, it keeps its
                    // earlier GLink.
                    if (!_GLinkAssignmentMapping.ContainsKey(plinkDnGlInk))
                    {
                        E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, $"adding glink {glink} for {orEntry.Name}", LogLevel.DVR);
                        _GLinkAssignmentMapping.Add(plinkDnGlInk, glink);
                    }
                }

                // The reference goes into the list even when ebussPort was 0 and no mirror field
                // was set.
                tempVRefs.Add(vRef);

                E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, $"added custom ref {vRef.ID} {vRef.RmrLabel}", LogLevel.DVR);
                E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, $"with 360 values: {vRef.TIMP013Virtual_ReferenceBMA360.BMA360_INPUT_CHANNEL} {vRef.TIMP013Virtual_ReferenceBMA360.BMA360_OUTPUT_CHANNEL} {vRef.TIMP013Virtual_ReferenceBMA360.BMA360_SPEAKER}", LogLevel.DVR);
                E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, $"with ebuss values: {vRef.TIMP013Virtual_ReferenceEBUSS.TIMP013Virtual_ReferenceEBUSS_EBUSS_REF_CHAN}", LogLevel.DVR);
                E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, $"with label values: {vRef.TIMP013Virtual_ReferenceLEVEL.TIMP013Virtual_ReferenceLEVEL_LEVEL_LABEL}", LogLevel.DVR);
                E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, $"with mirror values: {vRef.TIMP013Virtual_ReferenceMIRROR.MIRROR_OUTPUT} {vRef.TIMP013Virtual_ReferenceMIRROR.MIRROR_SPEAKER}", LogLevel.DVR);
                var groupList = new List<object>(1)
                    {
                        vRef
                    };
                // When a group with this label already exists, it is kept and this reference is
                // not added to _Groups.
                if (!_Groups.ContainsKey(vRef.RmrLabel))
                {
                    _Groups.Add(vRef.RmrLabel, groupList);
                }

                //add the gasu
                var tempVirtualRefGlink = new Tuple<UInt16, UInt32>((UInt16)EPPT2RoomREnumerations.EBUSPorts.EBUSPort_VirtualReference, vRef.ID);
                // This adds a second entry for the reference in _GLinkAssignmentMapping, taking a
                // fresh number from _GLinkIndex. It is separate from the GLink held in
                // _GLinkAssignmentReferenceMapping from GetGLinkForReference, so one reference can
                // use two numbers.
                if (!_GLinkAssignmentMapping.ContainsKey(tempVirtualRefGlink))
                {
                    E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, $"adding glink {_GLinkIndex} for {orEntry.Name}", LogLevel.DVR);
                    _GLinkAssignmentMapping.Add(tempVirtualRefGlink, _GLinkIndex++);
                }

                // Each exclusion entry becomes a crosspoint from the named input channel into this
                // virtual reference. Entries whose input cannot be resolved are skipped.
                foreach (var o in orEntry.ExclusionOutputRefCpts) //this should be items to shut off if a reference does channel is not disabled
                {
                    var FromOutObjIndex = string.Empty;
                    // GetObjectFromModelId returns the port type and number as a pair, or null,
                    // and puts the input's group name into FromOutObjIndex, which becomes MTX_IG.
                    var fromSepn = GetObjectFromModelId(subroomName, configName, o.InputChannelID, ref FromOutObjIndex);
                    if (fromSepn!=null)
                    {
                        var tempCrosspoint = new CMTX
                        {
                            MTX_EPTI = fromSepn.Item1,
                            MTX_EPNI = fromSepn.Item2,
                            MTX_IG = FromOutObjIndex,
                            MTX_EPTO = (int)EPPT2RoomREnumerations.EBUSPorts.EBUSPort_VirtualReference,
                            MTX_EPNO = vRef.ID,
                            MTX_OG = vRef.RmrLabel,
                            MTX_CPE = "1",
                            MTX_CPAT = ".",
                            MTX_CPAV = "."
                        };
                        // Each length field holds the length of its string, so "1" and "." both
                        // give 1; these must be kept in step if the strings change.
                        tempCrosspoint.MTX_CPEL = tempCrosspoint.MTX_CPE.Length;
                        tempCrosspoint.MTX_CPATL = tempCrosspoint.MTX_CPAT.Length;
                        tempCrosspoint.MTX_CPAVL = tempCrosspoint.MTX_CPAV.Length;

                        // The crosspoint list for the config is created the first time it is
                        // needed, so crosspoints from several calls build up under the same config
                        // name.
                        if (!E2RCommon._Crosspoints.ContainsKey(configName))
                        {
                            E2RCommon._Crosspoints.Add(configName, new List<CMTX>());
                        }
                        E2RCommon._Crosspoints[configName].Add(tempCrosspoint);
                    }
                }
                
                // Each pair from GetSepnsFromList is a port type and an ID. For each pair, the
                // first microphone with that ID in the per-config list for that port type gets
                // this reference's GLink as its ebuss channel.
                foreach (var t in E2RCommon.GetSepnsFromList(subroomName, configName, orEntry.MicRefOutputRefCpts, Kernel, VTable))
                {
                    if (t.Item1 == (int)EPPT2RoomREnumerations.EBUSPorts.EBUSPort_AudioInput)
                    {
                        // The list for configName must already be in the dictionary for this port
                        // type; the indexer is used directly, with no ContainsKey check.
                        foreach (var mic in E2RCommon._Microphones[configName])
                        {
                            // The loop stops at the first match, so if two microphones share an ID
                            // only the first gets the channel.
                            if (mic.ID == t.Item2)
                            {
                                mic.TIMP013MicrophoneEBUSS.EBUSS_CHAN = MyConvert.ToUInt16(glink);
                                break;
                            }
                        }
                    }
                    else if (t.Item1 == (int)EPPT2RoomREnumerations.EBUSPorts.EBUSPort_SRMic)
                    {
                        foreach (var mic in E2RCommon._SRMicrophones[configName])
                        {
                            if (mic.ID == t.Item2)
                            {
                                mic.TIMP018SRMicrophoneEBUSS.TIMP018SRMicrophoneEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(glink);
                                break;
                            }
                        }
                    }
                    else if (t.Item1 == (int)EPPT2RoomREnumerations.EBUSPorts.EBUSPort_BeamformingMic)
                    {
                        foreach (var mic in E2RCommon._BeamFormingMicrophones[configName])
                        {
                            if (mic.ID == t.Item2)
                            {
                                mic.TIMP013Beamforming_MicEBUSS.TIMP013Beamforming_MicEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(glink);
                                break;
                            }
                        }
                    }
                    else if (t.Item1 == (int)EPPT2RoomREnumerations.EBUSPorts.EBUSPort_CT_BeamformingMic)
                    {
                        foreach (var mic in E2RCommon._CTBeamFormingMicrophones[configName])
                        {
                            if (mic.ID == t.Item2)
                            {
                                mic.TIMP013CT_Beamforming_MicEBUSS.TIMP013CT_Beamforming_MicEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(glink);
                                break;
                            }
                        }
                    }
                    else if (t.Item1 == (int)EPPT2RoomREnumerations.EBUSPorts.EBUSPort_CT_BeamformingMic2)
                    {
                        foreach (var mic in E2RCommon._CT2BeamFormingMicrophones[configName])
                        {
                            if (mic.ID == t.Item2)
                            {
                                mic.TIMP013Bma360_MicEBUSS.TIMP013Bma360_MicEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(glink);
                                break;
                            }
                        }
                    }
                    else if (t.Item1 == (int)EPPT2RoomREnumerations.EBUSPorts.EBUSPort_CTH_BeamformingMic)
                    {
                        foreach (var mic in E2RCommon._CTHBeamFormingMicrophones[configName])
                        {
                            if (mic.ID == t.Item2)
                            {
                                mic.HUD001CTH_Beamforming_MicEBUSS.HUD001CTH_Beamforming_MicEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(glink);
                                break;
                            }
                        }
                    }
                    else if (t.Item1 == (int)EPPT2RoomREnumerations.EBUSPorts.EBUSPort_HUD_H_UMic) 
                    {
                        foreach (var mic in E2RCommon._HuddleMics[configName])
                        {
                            if (mic.ID == t.Item2)
                            {
                                mic.HUD001HMicrophoneEBUSS.HUD001HMicrophoneEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(glink);
                                break;
                            }
                        }
                    }
                }
            }

            // If the input had no entries, any list stored before for this config is left alone;
            // otherwise the new list replaces it.
            if (tempVRefs.Count > 0)
            {
                if (E2RCommon._VirtualRefs.ContainsKey(configName))
                {
                    E2RCommon._VirtualRefs.Remove(configName);
                }
                E2RCommon._VirtualRefs.Add(configName, tempVRefs);
            }

            return rc;
        }
        /// <summary>
        /// Get the multipler to base the SEPN off for beamforming or other conferencing feature
        /// </summary>
        private int GetMultiplier(RmrProtocol_V10.CLocationID roomLocationID)
        {
            // Finds where the device at the given location sits in Kernel.CT2DeviceProps, matching
            // on the first two ID nodes. For example, a match at the third entry gives 2. No match
            // gives 1, the same as a match at the second entry, and a match at the first entry
            // gives 0.
            var multipler = 0;

            var roomLocationIDTemp = new RmrProtocol_V10.CLocationID(roomLocationID);
            var dev = GetDevPropsFromLocationID(roomLocationIDTemp);

            var vtableDevice = VTable.VTableDevice.FirstOrDefault(x => x.Name.Equals(dev.Name));
            var ct360DeviceProps = Kernel.CT2DeviceProps;
            var foundInLocation = false;
            foreach (var foo in ct360DeviceProps)
            {
                // Only the first two nodes are compared, so any deeper nodes in the location do
                // not change the result.
                if (foo.LocationID.IDNode[0].Equals(roomLocationID.IDNode[0]) && foo.LocationID.IDNode[1].Equals(roomLocationID.IDNode[1]))
                {
                    foundInLocation = true;
                    break;
                }
                // The counter goes up only for entries that do not match, so at the break it holds
                // the zero-based position of the match.
                multipler++;
            }

            if (!foundInLocation)
            {
                multipler = 1;
            }

            return multipler;
        }

        private UInt32 GetGLinkForReference(UInt16 ept, decimal sepn, string name)
        {
            UInt32 rc;
            // The key is the port and the sepn as a UInt32. A sepn seen before returns its stored
            // GLink; a new one takes the current _GLinkIndex, and the counter moves on by one.
            var gasu = new Tuple<UInt16, UInt32>(ept, MyConvert.ToUInt32(sepn));
            if (_GLinkAssignmentReferenceMapping.ContainsKey(gasu))
            {
                rc = _GLinkAssignmentReferenceMapping[gasu];
            }
            else
            {
                E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, $"adding glink {_GLinkIndex} for {name}", LogLevel.DVR);
                // Post-increment: with _GLinkIndex at 7, this key gets 7 and the counter becomes
                // 8.
                rc = _GLinkIndex++;
                _GLinkAssignmentReferenceMapping.Add(gasu, rc);
            }

            return rc;
        }

        private bool ParseOutputRefs()
        {
            return true;
        }
        private bool ParseOutputs(string configName, RmrProtocol_V10.COutput[] outputs, ref EErrorCodes error)
        {
            // Copies each output into a CTIMP013Output_Line, gives its ID a GLink under the
            // EventOutput port, and groups it by channel name. A failure on one output sets error
            // to PartialConversionFailed and the loop goes on with the next; the method still
            // returns true.
            bool rc = true;

            var tempOutputs = new List<CTIMP013Output_Line>();

            foreach (var output in outputs)
            {
                try
                {
                    DaldaVan.CTIMP013Output_Line tempOutput = new DaldaVan.CTIMP013Output_Line();
                    // The copy fills tempOutput, including its ID, which the GLink key below uses.
                    CopyRoomRToEPA(output, ref tempOutput);

                    // The output is added before the GLink and group steps, so it stays in the
                    // list even if a later step in this try throws.
                    tempOutputs.Add(tempOutput);
                    // A GLink is only given out the first time an EventOutput ID is seen; later
                    // outputs with the same ID share it.
                    Tuple<UInt16, UInt32> gasu = new Tuple<UInt16, UInt32>((UInt16)EPPT2RoomREnumerations.EBUSPorts.EBUSPort_EventOutput, tempOutput.ID);
                    if (!_GLinkAssignmentMapping.ContainsKey(gasu))
                    {
                        E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, $"adding glink {_GLinkIndex} for {output.ChannelName}", LogLevel.DVR);
                        _GLinkAssignmentMapping.Add(gasu, _GLinkIndex++);
                    }

                    // When two outputs share a channel name, only the first is grouped under it.
                    if (!_Groups.ContainsKey(output.ChannelName))
                    {
                        List<object> Group = new List<object>(1)
                        {
                            tempOutput
                        };
                        _Groups.Add(output.ChannelName, Group);
                    }
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }

            // An empty or fully failed input leaves any list already stored for this config
            // unchanged.
            if (tempOutputs.Count > 0)
            {
                if (E2RCommon._Outputs.ContainsKey(configName))
                {
                    E2RCommon._Outputs.Remove(configName);
                }
                E2RCommon._Outputs.Add(configName, tempOutputs);
            }

            return rc;
        }
        private bool ParsePhysicalComponents(RmrProtocol_V10.CPhysicalComponent[] physicalComponents, ref EErrorCodes error)
        {
            // Handles two kinds of physical component: TX and RX boxes with a secondary name
            // become Dante RX group entries, and user agents get a device-numbered ID. Any other
            // component type is ignored. An exception on one component sets
            // PartialConversionFailed and does not stop the loop.
            bool rc = true;

            foreach (var pc in physicalComponents)
            {
                try
                {
                    var pcType = pc.PhysicalComponentType;

                    if (pcType == (ushort)RmrProtocol_V10.ComponentType_IDs.Component_ID_Box_TX ||
                        pcType == (ushort)RmrProtocol_V10.ComponentType_IDs.Component_ID_RX)
                    {
                        // Components whose SecondaryName is empty get no group, because the name
                        // is the _Groups key.
                        if (pc.SecondaryName != string.Empty)
                        {
                            UInt32 fwDidOffset = 0;
                            // The offset per card depends on the product. For example, a component
                            // with ID 3 on card 2 gets the ID 3 plus twice the offset for its
                            // product.
                            switch ((RmrProtocol_V10.DeviceInfo.ProductID)pc.DeviceType)
                            {
                                case RmrProtocol_V10.DeviceInfo.ProductID.Hud0361:
                                    fwDidOffset = (UInt32)EPPT2RoomREnumerations.HuddleConnectorFWDIDOffsets.HuddleConnectorFWDIDOffset;
                                    break;
                                case RmrProtocol_V10.DeviceInfo.ProductID.VUC162:
                                    fwDidOffset = (UInt32)EPPT2RoomREnumerations.VUC162ConnectorFWDIDOffsets.VUC162ConnectorFWDIDOffset;
                                    break;
                                case RmrProtocol_V10.DeviceInfo.ProductID.Hud0351:
                                    fwDidOffset = (UInt32)EPPT2RoomREnumerations.VUC161ConnectorFWDIDOffsets.VUC161ConnectorFWDIDOffset;
                                    break;
                                default://10 primary
                                    fwDidOffset = (UInt32)EPPT2RoomREnumerations.ConnectorsFWDIDOffsets.ConnectorsFWDIDOffset;
                                    break;
                            }

                            var temp = new CTIMP013Dante_Rx();
                            temp.ID = pc.ID + fwDidOffset*pc.CardID;
                            var TempList = new List<object>(1);
                            TempList.Add(temp);
                            // The first component that uses a secondary name keeps that group;
                            // later ones with the same name are not added.
                            if (!_Groups.ContainsKey(pc.SecondaryName))
                            {
                                _Groups.Add(pc.SecondaryName, TempList);
                            }
                        }
                    }
                    else if (pc.PhysicalComponentType == (ushort)RmrProtocol_V10.ComponentType_IDs.Component_ID_User_Agent)
                    {
                        var userAgent = new DaldaVan.CTIMP014User_Agent();
                        // The connector index is passed to GetSystemNumbering plus one, together
                        // with the FW DID of the device the component belongs to.
                        userAgent.ID = MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(EPPT2RoomRCommon.GetFwDidFromModelID(pc.IDofDevice, Kernel),
                                                            pc.DeviceConnectorIndex + 1));
                        // The user agent is placed in a local list that is not stored in _Groups
                        // or in any E2RCommon dictionary.
                        var TempList = new List<object>(1);
                        TempList.Add(userAgent);
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }

            return rc;
        }
        private bool ParsePresets(RmrProtocol_V10.CPhysicalRoom room, string subroomName, RmrProtocol_V10.CPreset[] presets, ref EErrorCodes error)
        {
            // Runs every per-kind parser for each preset, with the preset's name as the config
            // name, so each preset's objects are stored under their own key. The order of calls
            // sets the order in which GLinks are given out. Each call overwrites rc, so the return
            // value is the result of the last parser for the last preset, and true when presets is
            // empty.
            bool rc = true;

            foreach (var preset in presets)
            {
                rc = ParseBasicMicrophones(preset.Name, preset.BasicMicrophones, ref error);
                rc = ParseBeamFormingMicrophones(preset.Name, preset.BeamFormingMicrophones, ref error);
                rc = ParseCTBeamFormingMicrophones(preset.Name, preset.CTBeamformingMicrophones, ref error);
                rc = ParseCT2BeamFormingMicrophones(preset.Name, preset.CT2BeamFormingMicrophone, ref error);
                rc = ParseCTHBeamFormingMicrophones(preset.Name, preset.CTHBeamformingMicrophones, ref error);
                rc = ParseCTSpeakers(preset.Name, preset.CTSpeakerOutput, ref error);
                rc = ParseCT2Speakers(preset.Name, preset.CT2SpeakerOutput, ref error);
                rc = ParseSoundReinforcements(preset.Name, preset.VoiceLifts, ref error);
                rc = ParseCTHSpeakers(preset.Name, preset.CTHSpeakerOutput, ref error);
                // The crosspoint parser also gets the physical room, and the custom-events parser
                // gets no config name.
                rc = ParseCrosspoints(room, preset.Name, preset.Crosspoints, ref error);
                rc = ParseCustomEvents(preset.ConvergeMatrixEvents, ref error);
                rc = ParseDanteInput(preset.Name, preset.DanteInput, ref error);
                rc = ParseDanteOutput(preset.Name, preset.DanteOutput, ref error);
                rc = ParseDialogMicrophones(preset.Name, preset.DialogMicrophones, ref error);
                rc = ParseEventActions(preset.Name, preset.EventActions, ref error);
                rc = ParseFaders(preset.Name, preset.Faders, ref error);
                // Gating groups get the subroom name and take no error reference, so their
                // failures cannot set error here.
                rc = ParseGatingGroupPropsObjs(subroomName, preset.Name, preset.GatingGroupPropsObjs);
                rc = ParseHuddleAuxReceives(preset.Name, preset.HuddleAuxReceives, ref error);
                rc = ParseHuddleAuxTransmits(preset.Name, preset.HuddleAuxTransmits, ref error);
                rc = ParseBluetoothReceives(preset.Name, preset.BluetoothReceives, ref error);
                rc = ParseBluetoothTransmits(preset.Name, preset.BluetoothTransmits, ref error);
                rc = ParseHuddleLineInputs(preset.Name, preset.HuddleLineInputs, ref error);
                rc = ParseHuddleMicrophones(preset.Name, preset.HuddleMicrophones, ref error);
                rc = ParseHuddleOutputs(preset.Name, preset.HuddleOutputs, ref error);
                rc = ParseHuddleProcBlocks(preset.Name, preset.HuddleProcBlocks, ref error);
                rc = ParseHuddleSpeakerOutputs(preset.Name, preset.HuddleSpeakerOutputs, ref error);
                rc = ParseInputs();
                rc = ParseMicrophones(preset.Name, preset.Microphones, ref error);
                rc = ParseStandardMicrophones(preset.Name, preset.StandardMicrophone, ref error);
                rc = ParseOutputGRs(preset.Name, preset.OutputGRs, ref error);
                // Output parsing sets up the EventOutput GLinks by output ID, so it runs after all
                // the microphone, speaker and I/O parsers in this preset.
                rc = ParseOutputs(preset.Name, preset.Outputs, ref error);
                rc = ParseProcBlocks(preset.Name, preset.ProcBlocks, ref error);
                rc = ParseSpeakerOutputs(preset.Name, preset.SpeakerOutput, ref error);
                rc = ParseTelcoReceives(preset.Name, preset.TelcoReceives, ref error);
                rc = ParseTelcoTransmits(preset.Name, preset.TelcoTransmits, ref error);
                rc = ParseUsbReceives(preset.Name, preset.UsbReceives, ref error);
                rc = ParseUsbTransmits(preset.Name, preset.UsbTransmits, ref error);
                rc = ParseVoipReceives(preset.Name, preset.VoipReceives, ref error);
                rc = ParseVoipTransmits(preset.Name, preset.VoipTransmits, ref error);
            }

            return rc;
        }
        private bool ParseProcBlocks(string configName, RmrProtocol_V10.CProcBlock[] procBlocks, ref EErrorCodes error)
        {
            // Works like ParseOutputs, but for processing blocks: each block is copied, given a
            // GLink under the Processing port, grouped by channel name and stored under the config
            // name in E2RCommon._ProcBlocks.
            bool rc = true;

            var tempProcBlocks = new List<CTIMP013Processing>();

            foreach (var proc in procBlocks)
            {
                try
                {
                    DaldaVan.CTIMP013Processing tempProc = new DaldaVan.CTIMP013Processing();
                    CopyRoomRToEPA(proc, ref tempProc);

                    // The block goes into the list before its GLink and group are registered, so a
                    // later exception in this try still leaves it in the list.
                    tempProcBlocks.Add(tempProc);

                    Tuple<UInt16, UInt32> gasu = new Tuple<UInt16, UInt32>((UInt16)EPPT2RoomREnumerations.EBUSPorts.EBUSPort_Processing, tempProc.ID);
                    if (!_GLinkAssignmentMapping.ContainsKey(gasu))
                    {
                        E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, $"adding glink {_GLinkIndex} for {proc.ChannelName}", LogLevel.DVR);
                        _GLinkAssignmentMapping.Add(gasu, _GLinkIndex++);
                    }

                    var TempList = new List<object>(1);
                    TempList.Add(tempProc);
                    if (!_Groups.ContainsKey(proc.ChannelName))
                    {
                        _Groups.Add(proc.ChannelName, TempList);
                    }
                }
                catch
                {
                    // One bad block marks the conversion as partial, but the others are still
                    // processed.
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }

            // The stored list is replaced only when at least one block was copied.
            if (tempProcBlocks.Count > 0)
            {
                if (E2RCommon._ProcBlocks.ContainsKey(configName))
                {
                    E2RCommon._ProcBlocks.Remove(configName);
                }
                E2RCommon._ProcBlocks.Add(configName, tempProcBlocks);
            }

            return rc;
        }
        private bool ParseRoomChannels()
        {
            return true;
        }
        private bool ParseRooms(ref EErrorCodes error)
        {
            // For each physical room, runs the room-level parsers, including the subroom parse, in
            // a fixed order. It then builds the room's command list: one ROOM command followed by
            // the default presets. The return value is the result of the last parser for the last
            // room, and true when there are no rooms.
            bool rc = true;

            foreach (var room in Kernel.PhysicalRooms)
            {
                rc = ParseCommands();
                rc = ParseControllers();
                rc = ParseDeviceResources();
                rc = ParseDividers(room.Dividers, room.ID, room.Name);
                rc = ParseEventActions(room.Name, room.EventAction, ref error);
                rc = ParseGatingGroups();
                rc = ParseGPIOControlPins();
                rc = ParseGPIOStatusPins();
                rc = ParseLogicalComponents();
                rc = ParseMacros(room.Macros, ref error);
                rc = ParseOutputRefs();
                rc = ParsePhysicalComponents(room.PhysicalComponents, ref error);
                rc = ParseRoomChannels();
                rc = ParseSubrooms(room, room.Subrooms, room.ID, ref error);
                rc = ParseTimedEvents(room.TimedEvents, ref error);
                rc = ParseVirtualReferences(room.VirtualReferences, ref error);
                rc = ParseComponentGroups(room, room.ComponentGroups, ref error);

                // Commands for this room are collected here and then added to _RoomProperties
                // under the room's name.
                var tempCMD = new List<CROOMCmd>();

                var tempHasGPIO = HasGPIO(room.Dividers);

                // The ROOM command has option 1, the room ID, V1 set to "0" and the other text
                // fields empty. Each length field matches its string, so V1L is 1 and the others
                // are 0.
                CROOMCmd r = new CROOMCmd();
                r.ROOM.ROOM_MSG = string.Empty;
                r.ROOM.ROOM_MSGL = r.ROOM.ROOM_MSG.Length;
                r.ROOM.ROOM_OPT = 1;
                r.ROOM.ROOM_RN = room.ID;
                r.ROOM.ROOM_V1 = "0";
                r.ROOM.ROOM_V1L = r.ROOM.ROOM_V1.Length;
                r.ROOM.ROOM_V2 = string.Empty;
                r.ROOM.ROOM_V2L = r.ROOM.ROOM_V2.Length;
                r.ROOM.ROOM_V3 = string.Empty;
                r.ROOM.ROOM_V3L = r.ROOM.ROOM_V3.Length;
                r.ROOM.ROOM_V4 = string.Empty;
                r.ROOM.ROOM_V4L = r.ROOM.ROOM_V4.Length;
                tempCMD.Add(r);

                // GetDefaultPresets adds to the same list after the ROOM command, so the ROOM
                // command always comes first for this room.
                GetDefaultPresets(room.ID, room.Subrooms, ref tempCMD);

                // Rooms with the same name add to one list rather than replacing it, so a name
                // seen twice gets two ROOM commands.
                if (_RoomProperties.ContainsKey(room.Name))
                {
                    foreach (var command in tempCMD)
                    {
                        _RoomProperties[room.Name].Add(command);
                    }
                }
                else
                {
                    _RoomProperties.Add(room.Name, tempCMD);
                }
            }

            return rc;
        }
        #endregion
    }
}
