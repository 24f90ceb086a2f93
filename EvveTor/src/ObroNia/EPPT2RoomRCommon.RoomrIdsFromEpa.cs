/*
 * Translates between an EPA addressing scheme (device id, channel number, type/block/property
 * numbers) and RoomR protocol objects in a physical room. GetLogicalChannel turns a device id, a
 * 1-based channel number and an object type into a RoomR ModelID. It searches the first audio
 * configuration of each subroom, either matching location nodes against a framework id or
 * comparing against a parent location that GetParentLocID finds by following a vtable passive link
 * to a kernel device with the same serial number. The property and index lookups read the two
 * mapping dictionaries, which must be filled before use, and report an EPA key as supported only
 * when it round-trips through the reverse map. The remaining helpers fetch kernel objects by
 * location id and map EPA object type codes to EDataType numbers.
 */
using System;
using System.Collections.Generic;
using Slf;

using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;

using Common;

namespace ObroNia
{
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Forward map from an EPA key (ept, bn, pn as UInt16) to a RoomR key: two EDataType
        /// values, the property id read as Item3 and the object index read as Item4. Tuple keys
        /// compare by value, so a newly built tuple holding the same three numbers finds the stored
        /// entry.
        /// </summary>
        internal Dictionary<Tuple<UInt16, UInt16, UInt16>, Tuple<EDataType, EDataType, UInt32, UInt32>> _PropertyMappingE2R;
        /// <summary>
        /// Reverse map from the RoomR 4-tuple back to a single EPA triple. If several EPA triples
        /// lead to the same RoomR key in the forward map, only the triple stored here passes the
        /// round-trip check in the lookup methods. Both dictionaries must be non-null before any
        /// lookup method runs, because each one calls ContainsKey directly.
        /// </summary>
        internal Dictionary<Tuple<EDataType, EDataType, UInt32, UInt32>, Tuple<UInt16, UInt16, UInt16>> _PropertyMappingR2E;


        /// <summary>
        /// Writes the matching ModelID into logicalChannelID. When nothing matches, the ref
        /// argument keeps whatever value the caller passed in, so the caller must set its own
        /// starting value to detect a miss. Only AudioConfigurations[0] of each subroom is
        /// searched, and subrooms are scanned in order until one gives a match.
        /// </summary>
        internal void GetLogicalChannel(UInt32 did, UInt32 epaChannelNumber, EDataType eobject, ref UInt32 logicalChannelID, CPhysicalRoom room, CKernel kernel, CVTable vtable)
        {
            // Set by whichever case matches. It ends the subroom loop, while each inner break only
            // leaves the loop over items.
            bool found = false;
            // Computed once before the loop. The direct-match cases compare it with the ObjectID
            // of the first location node.
            var frameworkId = GetModelIDFromFwDid(did, kernel);
            foreach (CSubroom subroom in room.Subrooms)
            {
                // There are two match styles. Most cases compare the first node's ObjectID with
                // frameworkId and the last node's ObjectID with epaChannelNumber - 1. The
                // parent-located cases use GetParentLocID and compare the first two nodes.
                switch (eobject)
                {
                    case EDataType.OutputID:
                        { 
                            // Channel numbers are 1-based and the last location node is 0-based.
                            // For example, epaChannelNumber 3 matches an output whose last node
                            // has ObjectID 2, as long as its first node has ObjectID equal to
                            // frameworkId. Nodes between the first and the last are not checked.
                            foreach (var output in subroom.AudioConfigurations[0].Outputs)
                            {
                                if (output.LocationID.IDNode[0].ObjectID == frameworkId
                                    && output.LocationID.IDNode[output.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = output.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    // Same direct match as for outputs, over the SpeakerOutput list.
                    case EDataType.SpeakerOutputID:
                        {
                            foreach (var speaker in subroom.AudioConfigurations[0].SpeakerOutput)
                            {
                                if (speaker.LocationID.IDNode[0].ObjectID == frameworkId
                                    && speaker.LocationID.IDNode[speaker.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = speaker.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    // Direct match over the Microphones list. The other microphone lists are
                    // handled by their own cases.
                    case EDataType.MicrophoneID:
                        {
                            foreach (var microphone in subroom.AudioConfigurations[0].Microphones)
                            {
                                if (microphone.LocationID.IDNode[0].ObjectID == frameworkId
                                    && microphone.LocationID.IDNode[microphone.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = microphone.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    // Direct match over StandardMicrophone, same rule as above.
                    case EDataType.StandardMicrophoneID:
                        {
                            foreach (var microphone in subroom.AudioConfigurations[0].StandardMicrophone)
                            {
                                if (microphone.LocationID.IDNode[0].ObjectID == frameworkId
                                    && microphone.LocationID.IDNode[microphone.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = microphone.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    // Direct match over BasicMicrophones.
                    case EDataType.BasicMicrophoneID:
                        {
                            foreach (var microphone in subroom.AudioConfigurations[0].BasicMicrophones)
                            {
                                if (microphone.LocationID.IDNode[0].ObjectID == frameworkId
                                    && microphone.LocationID.IDNode[microphone.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = microphone.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.BeamFormingMicrophoneID:
                        {
                            // Here the location comes from the vtable passive link and the kernel
                            // device serial number, not from frameworkId. It is computed again for
                            // every subroom. When it is null, this subroom is skipped and the
                            // search goes on to the next one.
                            var locID = GetParentLocID(did,epaChannelNumber, eobject, kernel, vtable);
                            if (locID != null)
                            {
                                foreach (var microphone in subroom.AudioConfigurations[0].BeamFormingMicrophones)
                                {
                                    // Only the first two nodes are compared, using Equals on the
                                    // node objects. Every microphone under that parent therefore
                                    // matches, and the first one in list order wins;
                                    // epaChannelNumber only takes part through GetParentLocID.
                                    if (microphone.LocationID.IDNode[0].Equals(locID.IDNode[0])
                                        && microphone.LocationID.IDNode[1].Equals(locID.IDNode[1]))
                                    {
                                        logicalChannelID = microphone.ModelID;
                                        found = true;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    case EDataType.CTBeamFormingMicrophoneID:
                        {
                            // Same parent-located match as BeamForming, over the
                            // CTBeamformingMicrophones list.
                            var locID = GetParentLocID(did,epaChannelNumber, eobject, kernel, vtable);
                            if (locID != null)
                            {
                                foreach (var microphone in subroom.AudioConfigurations[0].CTBeamformingMicrophones)
                                {
                                    if (microphone.LocationID.IDNode[0].Equals(locID.IDNode[0])
                                        && microphone.LocationID.IDNode[1].Equals(locID.IDNode[1]))
                                    {
                                        logicalChannelID = microphone.ModelID;
                                        found = true;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    case EDataType.CTSpeakerOutputID:
                        {
                            var locID = GetParentLocID(did,epaChannelNumber, eobject, kernel, vtable);
                            if (locID != null)
                            {
                                foreach (var speaker in subroom.AudioConfigurations[0].CTSpeakerOutput)
                                {
                                    // Parity picks between the entries that share the same parent.
                                    // epaChannelNumber 2 gives 0, so ID 1 matches ((1+1)%2 = 0)
                                    // and ID 0 does not. epaChannelNumber 1 gives 1, so IDs 0, 2
                                    // and so on match.
                                    if (speaker.LocationID.IDNode[0].Equals(locID.IDNode[0])
                                        && speaker.LocationID.IDNode[1].Equals(locID.IDNode[1])
                                        && ((speaker.ID + 1) % 2) == (epaChannelNumber % 2))
                                    {
                                        logicalChannelID = speaker.ModelID;
                                        found = true;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    case EDataType.CTHBeamFormingMicrophoneID:
                        {
                            // Parent-located match over CTHBeamformingMicrophones, without a
                            // parity test.
                            var locID = GetParentLocID(did,epaChannelNumber, eobject, kernel, vtable);
                            if (locID != null)
                            {
                                foreach (var microphone in subroom.AudioConfigurations[0].CTHBeamformingMicrophones)
                                {
                                    if (microphone.LocationID.IDNode[0].Equals(locID.IDNode[0])
                                        && microphone.LocationID.IDNode[1].Equals(locID.IDNode[1]))
                                    {
                                        logicalChannelID = microphone.ModelID;
                                        found = true;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    case EDataType.CTHSpeakerOutputID:
                        {
                            // Parent-located match over CTHSpeakerOutput, with the same odd/even
                            // ID test as CTSpeakerOutput.
                            var locID = GetParentLocID(did,epaChannelNumber, eobject, kernel, vtable);
                            if (locID != null)
                            {
                                foreach (var speaker in subroom.AudioConfigurations[0].CTHSpeakerOutput)
                                {
                                    if (speaker.LocationID.IDNode[0].Equals(locID.IDNode[0])
                                        && speaker.LocationID.IDNode[1].Equals(locID.IDNode[1])
                                        && ((speaker.ID + 1) % 2) == (epaChannelNumber % 2))
                                    {
                                        logicalChannelID = speaker.ModelID;
                                        found = true;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    case EDataType.CTDBeamFormingMicrophoneID:
                        {
                            // Parent-located match over CTDBeamformingMicrophones, without a
                            // parity test.
                            var locID = GetParentLocID(did,epaChannelNumber, eobject, kernel, vtable);
                            if (locID != null)
                            {
                                foreach (var microphone in subroom.AudioConfigurations[0].CTDBeamformingMicrophones)
                                {
                                    if (microphone.LocationID.IDNode[0].Equals(locID.IDNode[0])
                                        && microphone.LocationID.IDNode[1].Equals(locID.IDNode[1]))
                                    {
                                        logicalChannelID = microphone.ModelID;
                                        found = true;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    case EDataType.DialogMicrophoneID:
                        {
                            var locID = GetParentLocID(did,epaChannelNumber, eobject, kernel, vtable);
                            if (locID != null)
                            {
                                foreach (var microphone in subroom.AudioConfigurations[0].DialogMicrophones)
                                {
                                    // As with the CT speaker outputs, the channel number's parity
                                    // decides which of the microphones under the parent is picked.
                                    if (microphone.LocationID.IDNode[0].Equals(locID.IDNode[0])
                                        && microphone.LocationID.IDNode[1].Equals(locID.IDNode[1])
                                        && ((microphone.ID + 1) % 2) == (epaChannelNumber % 2))
                                    {
                                        logicalChannelID = microphone.ModelID;
                                        found = true;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    case EDataType.FaderID:
                        {
                            // Direct match over Faders, using frameworkId and the 0-based last
                            // node.
                            foreach (var fader in subroom.AudioConfigurations[0].Faders)
                            {
                                if (fader.LocationID.IDNode[0].ObjectID == frameworkId
                                    && fader.LocationID.IDNode[fader.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = fader.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.ProcBlockID:
                        {
                            // Direct match over ProcBlocks.
                            foreach (var proc in subroom.AudioConfigurations[0].ProcBlocks)
                            {
                                if (proc.LocationID.IDNode[0].ObjectID == frameworkId
                                    && proc.LocationID.IDNode[proc.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = proc.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.TelcoReceiveID:
                        {
                            // Direct match over TelcoReceives; TelcoTransmits follow the same
                            // rule.
                            foreach (var telco in subroom.AudioConfigurations[0].TelcoReceives)
                            {
                                if (telco.LocationID.IDNode[0].ObjectID == frameworkId
                                    && telco.LocationID.IDNode[telco.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = telco.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.TelcoTransmitID:
                        {
                            foreach (var telco in subroom.AudioConfigurations[0].TelcoTransmits)
                            {
                                if (telco.LocationID.IDNode[0].ObjectID == frameworkId
                                    && telco.LocationID.IDNode[telco.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = telco.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.VoIPReceiveID:
                        {
                            // VoIP receive channels can sit in two lists. The break only leaves
                            // this first loop, so the SkypeReceives loop below still runs.
                            foreach (var voip in subroom.AudioConfigurations[0].VoipReceives)
                            {
                                if (voip.LocationID.IDNode[0].ObjectID == frameworkId
                                    && voip.LocationID.IDNode[voip.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = voip.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                            // This loop runs even after a VoipReceives match. A match here
                            // overwrites logicalChannelID, so when both lists hold a matching
                            // item, the Skype entry's ModelID is the one returned.
                            foreach (var voip in subroom.AudioConfigurations[0].SkypeReceives)
                            {
                                if (voip.LocationID.IDNode[0].ObjectID == frameworkId
                                    && voip.LocationID.IDNode[voip.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = voip.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.VoIPTransmitID:
                        {
                            // Same two-list search for transmit. A match in SkypeTransmits
                            // replaces one found in VoipTransmits.
                            foreach (var voip in subroom.AudioConfigurations[0].VoipTransmits)
                            {
                                if (voip.LocationID.IDNode[0].ObjectID == frameworkId
                                    && voip.LocationID.IDNode[voip.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = voip.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                            foreach (var voip in subroom.AudioConfigurations[0].SkypeTransmits)
                            {
                                if (voip.LocationID.IDNode[0].ObjectID == frameworkId
                                    && voip.LocationID.IDNode[voip.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = voip.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.UsbReceiveID:
                        {
                            // Direct match over UsbReceives. The expander variants further down
                            // use the parent-located style instead.
                            foreach (var usb in subroom.AudioConfigurations[0].UsbReceives)
                            {
                                if (usb.LocationID.IDNode[0].ObjectID == frameworkId
                                    && usb.LocationID.IDNode[usb.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = usb.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.UsbTransmitID:
                        {
                            foreach (var usb in subroom.AudioConfigurations[0].UsbTransmits)
                            {
                                if (usb.LocationID.IDNode[0].ObjectID == frameworkId
                                    && usb.LocationID.IDNode[usb.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = usb.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.UsbReceiveExpID:
                        {
                            // Parent-located, like the CT types. A null location skips this
                            // subroom.
                            var locId = GetParentLocID(did, epaChannelNumber, eobject, kernel, vtable);
                            if (locId != null)
                            {
                                foreach (var usb in subroom.AudioConfigurations[0].UsbReceiveExps)
                                {
                                    // Parity test as for CT speakers: odd channel numbers select
                                    // even IDs and even channel numbers select odd IDs.
                                    if (usb.LocationID.IDNode[0].Equals(locId.IDNode[0])
                                        && usb.LocationID.IDNode[1].Equals(locId.IDNode[1])
                                        && ((usb.ID + 1) % 2) == (epaChannelNumber % 2))
                                    {
                                        logicalChannelID = usb.ModelID;
                                        found = true;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    case EDataType.UsbTransmitExpID:
                        {
                            // Same parent and parity matching over UsbTransmitExps.
                            var locId = GetParentLocID(did, epaChannelNumber, eobject, kernel, vtable);
                            if (locId != null)
                            {
                                foreach (var usb in subroom.AudioConfigurations[0].UsbTransmitExps)
                                {
                                    if (usb.LocationID.IDNode[0].Equals(locId.IDNode[0])
                                        && usb.LocationID.IDNode[1].Equals(locId.IDNode[1])
                                        && ((usb.ID + 1) % 2) == (epaChannelNumber % 2))
                                    {
                                        logicalChannelID = usb.ModelID;
                                        found = true;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    case EDataType.OutputRefCustomPropsID:
                        {
                            // Direct match over OutputRefCustomPropsArray.
                            foreach (var output in subroom.AudioConfigurations[0].OutputRefCustomPropsArray)
                            {
                                if (output.LocationID.IDNode[0].ObjectID == frameworkId
                                    && output.LocationID.IDNode[output.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    // Unlike every other case, this returns the item's ID rather
                                    // than its ModelID.
                                    logicalChannelID = output.ID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.DanteInputID:
                        {
                            // Direct match over DanteInput; DanteOutput below follows the same
                            // rule.
                            foreach (var dante in subroom.AudioConfigurations[0].DanteInput)
                            {
                                if (dante.LocationID.IDNode[0].ObjectID == frameworkId
                                    && dante.LocationID.IDNode[dante.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = dante.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.DanteOutputID:
                        {
                            foreach (var dante in subroom.AudioConfigurations[0].DanteOutput)
                            {
                                if (dante.LocationID.IDNode[0].ObjectID == frameworkId
                                    && dante.LocationID.IDNode[dante.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = dante.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.HuddleAuxReceiveID:
                        {
                            // Direct match over HuddleAuxReceives. The huddle and Bluetooth cases
                            // that follow all use the framework id and last-node rule.
                            foreach (var huddleAux in subroom.AudioConfigurations[0].HuddleAuxReceives)
                            {
                                if (huddleAux.LocationID.IDNode[0].ObjectID == frameworkId
                                    && huddleAux.LocationID.IDNode[huddleAux.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = huddleAux.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.HuddleAuxTransmitID:
                        {
                            foreach (var huddleAux in subroom.AudioConfigurations[0].HuddleAuxTransmits)
                            {
                                if (huddleAux.LocationID.IDNode[0].ObjectID == frameworkId
                                    && huddleAux.LocationID.IDNode[huddleAux.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = huddleAux.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.BluetoothReceiveID:
                        {
                            // Direct match over BluetoothReceives.
                            foreach (var bt in subroom.AudioConfigurations[0].BluetoothReceives)
                            {
                                if (bt.LocationID.IDNode[0].ObjectID == frameworkId
                                    && bt.LocationID.IDNode[bt.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = bt.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.BluetoothTransmitID:
                        {
                            foreach (var bt in subroom.AudioConfigurations[0].BluetoothTransmits)
                            {
                                if (bt.LocationID.IDNode[0].ObjectID == frameworkId
                                    && bt.LocationID.IDNode[bt.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = bt.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.HuddleLineInputID:
                        {
                            // Direct match over HuddleLineInputs.
                            foreach (var huddleLine in subroom.AudioConfigurations[0].HuddleLineInputs)
                            {
                                if (huddleLine.LocationID.IDNode[0].ObjectID == frameworkId
                                    && huddleLine.LocationID.IDNode[huddleLine.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = huddleLine.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.HuddleMicrophoneID:
                        {
                            // Direct match over HuddleMicrophones.
                            foreach (var huddleMic in subroom.AudioConfigurations[0].HuddleMicrophones)
                            {
                                if (huddleMic.LocationID.IDNode[0].ObjectID == frameworkId
                                    && huddleMic.LocationID.IDNode[huddleMic.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = huddleMic.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.HuddleOutputID:
                        {
                            // Direct match over HuddleOutputs.
                            foreach (var huddleOut in subroom.AudioConfigurations[0].HuddleOutputs)
                            {
                                if (huddleOut.LocationID.IDNode[0].ObjectID == frameworkId
                                    && huddleOut.LocationID.IDNode[huddleOut.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = huddleOut.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.HuddleProcID:
                        {
                            // Direct match over HuddleProcBlocks.
                            foreach (var huddleProc in subroom.AudioConfigurations[0].HuddleProcBlocks)
                            {
                                if (huddleProc.LocationID.IDNode[0].ObjectID == frameworkId
                                    && huddleProc.LocationID.IDNode[huddleProc.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = huddleProc.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.HuddleSpeakerID:
                        {
                            // Direct match over HuddleSpeakerOutputs.
                            foreach (var huddleSpkr in subroom.AudioConfigurations[0].HuddleSpeakerOutputs)
                            {
                                if (huddleSpkr.LocationID.IDNode[0].ObjectID == frameworkId
                                    && huddleSpkr.LocationID.IDNode[huddleSpkr.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = huddleSpkr.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    default:
                        {
                            // Any other object type is reported through
                            // ThrowNotImplementedException. This case never assigns
                            // logicalChannelID.
                            ThrowNotImplementedException("GetLogicalChannel", MyFormat("object {0} not implemented.", eobject.ToString()), LogLevel.Error);
                        }
                        break;
                }
                // Stops at the first subroom with a match, so an earlier subroom wins over a later
                // one holding the same location.
                if (found)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Returns a new CLocationID built from the matched device's location, or null when no
        /// kernel device in the searched collections has the serial number found in the vtable.
        /// </summary>
        private CLocationID GetParentLocID(UInt32 did, UInt32 epaChannelNumber, EDataType eobject, CKernel kernel, CVTable vtable)
        {
            CLocationID locID = null;
            //get the passive link for the system design
            string serialNumber = string.Empty;
            // A device is chosen when its IDNode.ObjectID equals did. Its passive links are then
            // checked for one whose Type equals the numeric value of eobject and whose ID equals
            // GetSystemNumbering(did, epaChannelNumber), which is computed again for each link.
            foreach (CVTableDevice device in vtable.VTableDevice)
            {
                if (device.IDNode.ObjectID == did)
                {
                    foreach (var link in device.VTablePlink)
                    {
                        if (link.Type == (UInt32)eobject && link.ID == GetSystemNumbering(did, epaChannelNumber))
                        {
                            serialNumber = link.SerialNumber;
                            break;
                        }
                    }
                    // Once a link has given a serial number, no further vtable devices are
                    // examined.
                    if (serialNumber != string.Empty) break;
                }
            }
            //ok.. up to this point the serial number has been found
            //now, go through all devices to find out which device
            //has the serial number and retrieve the location id
            foreach (CBeamForm2DeviceProps beamForm2Device in kernel.BeamForm2DeviceProps)
            {
                // Device collections are searched in a fixed order: BeamForm2, CTBeamForm2,
                // CTDanteBeamForm2, Dialog20, CP2 USB expander, CP2 GPIO expander, then
                // CTHBeamForm2. The first serial match wins, so a serial that appears in two
                // collections resolves to the earlier one. String == is an ordinal, case-sensitive
                // comparison.
                if (beamForm2Device.SerialNumber == serialNumber)
                {
                    // A new CLocationID instance is returned, so the caller does not hold the
                    // device's own object.
                    locID = new CLocationID(beamForm2Device.LocationID);
                    break;
                }
            }
            // Each later block runs only if every earlier collection gave no match.
            if (locID == null)
            {
                foreach (CCTBeamForm2DeviceProps ctBeamForm2Device in kernel.CTBeamForm2DeviceProps)
                {
                    if (ctBeamForm2Device.SerialNumber == serialNumber)
                    {
                        locID = new CLocationID(ctBeamForm2Device.LocationID);
                        break;
                    }
                }
            }
            if (locID == null)
            {
                foreach (CCTDanteBeamForm2DeviceProps ctBeamForm2DeviceDante in kernel.CTDanteBeamForm2DeviceProps)
                {
                    if (ctBeamForm2DeviceDante.SerialNumber == serialNumber)
                    {
                        locID = new CLocationID(ctBeamForm2DeviceDante.LocationID);
                        break;
                    }
                }
            }
            if (locID == null)
            {
                foreach (CDialog20DeviceProps dialog20Device in kernel.Dialog20DevicePropsArray)
                {
                    if (dialog20Device.SerialNumber == serialNumber)
                    {
                        locID = new CLocationID(dialog20Device.LocationID);
                        break;
                    }
                }
            }
            if (locID == null)
            {
                foreach (CCP2USBExpanderDeviceProps cp2Device in kernel.CP2USBExpanderDevicePropsArray)
                {
                    if (cp2Device.SerialNumber == serialNumber)
                    {
                        locID = new CLocationID(cp2Device.LocationID);
                        break;
                    }
                }
            }
            if (locID == null)
            {
                foreach (CCP2GPIOExpanderDeviceProps cp2Device in kernel.CP2GPIOExpanderDevicePropsArray)
                {
                    if (cp2Device.SerialNumber == serialNumber)
                    {
                        locID = new CLocationID(cp2Device.LocationID);
                        break;
                    }
                }
            }
            // Last collection searched. If it also has no match, the method returns null and
            // GetLogicalChannel skips the subroom.
            if (locID == null)
            {
                foreach (CCTHBeamForm2DeviceProps cth in kernel.CTHBeamForm2DeviceProps)
                {
                    if (cth.SerialNumber == serialNumber)
                    {
                        locID = new CLocationID(cth.LocationID);
                        break;
                    }
                }
            }
            return locID;
        }


        /// <summary>
        /// Returns the RoomR property id (Item3) for an EPA triple. The supported flag tells
        /// whether this triple is the one the reverse map links back to. The decimal arguments are
        /// converted with explicit casts, which drop any fraction (7.9 becomes 7) and throw
        /// OverflowException outside 0 to 65535.
        /// </summary>
        internal UInt32 GetRoomrPropertyIdFromEPA(decimal ept, decimal bn, decimal pn, out bool supported)
        {
            supported = true;
            UInt32 rval = 0;
            var key = new Tuple<UInt16, UInt16, UInt16>((UInt16)ept, (UInt16)bn, (UInt16)pn);
            if (_PropertyMappingE2R.ContainsKey(key))
            {
                // Item3 is read first, so a found key always returns its stored property id,
                // whatever supported ends up being.
                rval = _PropertyMappingE2R[key].Item3;
                var t = _PropertyMappingE2R[key];
                // Three specific entries, picked by literal EDataType values together with a
                // property enum member, skip the round-trip check and leave supported true.
                if (t.Item1 == (EDataType)1079 && t.Item2 == (EDataType)1079 &&
                    t.Item3 == (UInt32)EProcBlockproperties.ParameterType_VALUE)
                {
                    if (ept == (UInt32)ENetworkDataTypes.BinDefined1 ||
                        ept == (UInt32)ENetworkDataTypes.BinDefined2)
                    {
                        supported = true;
                    }
                }
                else if (t.Item1 == (EDataType)1111 && t.Item2 == (EDataType)1111 &&
                    t.Item3 == (UInt32)ECTSpeakerOutputProperties.DeviceAddress)
                {
                    supported = true;
                }
                else if (t.Item1 == (EDataType)1111 && t.Item2 == (EDataType)1111 &&
                    t.Item3 == (UInt32)ECTSpeakerOutputProperties.IsHorizontal)
                {
                    supported = true;
                }
                else
                {
                    // Round-trip check: the RoomR key is rebuilt from the same four values and
                    // looked up in the reverse map.
                    var roomrKey = new Tuple<EDataType, EDataType, UInt32, UInt32>(t.Item1, t.Item2, t.Item3, t.Item4);
                    if (_PropertyMappingR2E.ContainsKey(roomrKey))
                    {
                        // A stored property id of UInt32.MaxValue marks the entry unsupported even
                        // when the reverse map agrees.
                        if (rval != UInt32.MaxValue)
                        {
                            var mappedEpaKey = _PropertyMappingR2E[roomrKey];
                            // For example, if (10,2,5) and (10,2,6) both map to the same RoomR key
                            // and the reverse map holds (10,2,5), then a lookup of (10,2,6) still
                            // returns the property id but reports supported as false.
                            if (key.Item1 != mappedEpaKey.Item1 ||
                                key.Item2 != mappedEpaKey.Item2 ||
                                key.Item3 != mappedEpaKey.Item3)
                            {
                                supported = false;
                            }
                        }
                        else
                        {
                            supported = false;
                        }
                    }
                    else
                    {
                        // Forward entries with no reverse entry are unsupported, although their
                        // property id is still returned.
                        supported = false;
                    }
                }
            }
            else
            {
                // After this call the method returns UInt32.MaxValue with supported false. That is
                // the same value the test above treats as unsupported for a found entry.
                ThrowNotImplementedException("GetRoomrPropertyIdFromEPA", MyFormat("ept {0} bn {1} pn {2} not implemented", ept, bn, pn), LogLevel.Error);
                rval = UInt32.MaxValue;
                supported = false;
            }
            return rval;
        }

        /// <summary>
        /// Does the same lookup and round-trip check as GetRoomrPropertyIdFromEPA but returns
        /// Item4, the object index. There are no special-case entries and no MaxValue test, so
        /// supported depends only on the reverse map. The decimal casts truncate and can overflow
        /// in the same way.
        /// </summary>
        internal UInt32 GetRoomrObjectIndexFromEPA(decimal ept, decimal bn, decimal pn, out bool supported)
        {
            UInt32 rval = 0;
            supported = true;
            var key = new Tuple<UInt16, UInt16, UInt16>((UInt16)ept, (UInt16)bn, (UInt16)pn);
            if (_PropertyMappingE2R.ContainsKey(key))
            {
                // The index is returned even when the round-trip check fails, so callers must read
                // supported to tell the cases apart.
                rval = _PropertyMappingE2R[key].Item4;
                var t = _PropertyMappingE2R[key];
                var roomrKey = new Tuple<EDataType, EDataType, UInt32, UInt32>(t.Item1, t.Item2, t.Item3, t.Item4);
                if (_PropertyMappingR2E.ContainsKey(roomrKey))
                {
                    var mappedEpaKey = _PropertyMappingR2E[roomrKey];
                    if (key.Item1 != mappedEpaKey.Item1 ||
                        key.Item2 != mappedEpaKey.Item2 ||
                        key.Item3 != mappedEpaKey.Item3)
                    {
                        supported = false;
                    }
                }
                else
                {
                    supported = false;
                }
            }
            else
            {
                // For an unknown key the index is 0 and supported is false. A 0 result alone
                // does not tell the caller whether the key was found.
                ThrowNotImplementedException("GetRoomrPropertyIdFromEPA", MyFormat("ept {0} bn {1} pn {2} not implemented", ept, bn, pn), LogLevel.Error);
                rval = (UInt32)0;
                supported = false;
            }
            return rval;
        }


        /// <summary>
        /// Despite its name, this reads the forward map: it takes an EPA triple and returns the
        /// whole RoomR tuple, or null when the triple is absent. No error is reported on a miss,
        /// unlike the other lookups.
        /// </summary>
        internal Tuple<EDataType, EDataType, UInt32, UInt32> GetE2rFromR2E(Tuple<UInt16, UInt16, UInt16> t1)
        {
            if (_PropertyMappingE2R.ContainsKey(t1))
            {
                return _PropertyMappingE2R[t1];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the kernel object at the location. When getParent is set, it uses the location
        /// with its last count nodes removed instead. The result is typed as object, so callers
        /// must cast it.
        /// </summary>
        internal object GetRoomRObjectFromLocationId(CLocationID locationId, CKernel kernel, bool getParent = false, int count = 1)
        {
            // Works on a new CLocationID, so replacing IDNode below does not change the caller's
            // object.
            var temp = new CLocationID(locationId);
            if (getParent)
            {
       	        var locIds = temp.IDNode;
                // Array.Resize allocates a shorter array holding the leading nodes and assigns it
                // only to temp, so the caller's array is not cut down. For example, 4 nodes with
                // count 1 keep 3 (the parent), and with count 2 keep 2. A count larger than the
                // node count gives a negative size, and Array.Resize throws
                // ArgumentOutOfRangeException.
                Array.Resize(ref locIds, locIds.Length - count );
                temp.IDNode = locIds;
            }
            // Whatever GetLocalObject returns for a location with no object is passed straight
            // through to the caller.
            return kernel.GetLocalObject(temp);
        }

        /// <summary>
        /// Maps an EPA object type code, passed as a string, to a RoomR EDataType number as UInt16.
        /// Unlisted codes leave the result at 0 after the ThrowNotImplementedException call.
        /// </summary>
        internal UInt16 GetRoomRObjectEnumFromEPA(string ept)
        {
            UInt16 rval = 0;
            // The string is converted with MyConvert.ToUInt16, and the cases compare it with
            // ENetworkDataTypes members cast to UInt16.
            switch (MyConvert.ToUInt16(ept))
            {
                case (UInt16)ENetworkDataTypes.BeamFormingMicPODef:
                    {
                        rval = (UInt16)RmrProtocol_V10.Constants.EDataType.BeamFormingMicrophoneID;
                    }
                    break;
                case (UInt16)ENetworkDataTypes.CTBeamFormingMicPODef:
                    {
                        rval = (UInt16)RmrProtocol_V10.Constants.EDataType.CTBeamFormingMicrophoneID;
                    }
                    break;
                case (UInt16)ENetworkDataTypes.CTSpeakerOutputPODef:
                    {
                        rval = (UInt16)RmrProtocol_V10.Constants.EDataType.CTSpeakerOutputID;
                    }
                    break;
                case (UInt16)ENetworkDataTypes.CTHBeamFormingMicPODef:
                    {
                        rval = (UInt16)RmrProtocol_V10.Constants.EDataType.CTHBeamFormingMicrophoneID;
                    }
                    break;
                case (UInt16)ENetworkDataTypes.CTHSpeakerOutputPODef:
                    {
                        rval = (UInt16)RmrProtocol_V10.Constants.EDataType.CTHSpeakerOutputID;
                    }
                    break;
                case (UInt16)ENetworkDataTypes.UsbReceiveExpPODef:
                    {
                        rval = (UInt16)RmrProtocol_V10.Constants.EDataType.UsbReceiveExpID;
                    }
                    break;
                case (UInt16)ENetworkDataTypes.DialogMicPODef:
                    {
                        rval = (UInt16)RmrProtocol_V10.Constants.EDataType.DialogMicrophoneID;
                    }
                    break;
                // Two codes are matched, and mapped, by literal numbers rather than named enum
                // members, so changes to the enums do not affect these two cases.
                case 35:
                    {
                        rval = 1136;
                    }
                    break;
                // VoipRxPODef maps to VoIPReceiveID, the type that GetLogicalChannel looks up
                // across both the VoIP and Skype receive lists.
                case (UInt16)ENetworkDataTypes.VoipRxPODef:
                    {
                        rval = (UInt16)RmrProtocol_V10.Constants.EDataType.VoIPReceiveID;
                    }
                    break;
                case 44:
                    {
                        rval = 1166;
                    }
                    break;
                default:
                    {
                        // For any other code, rval keeps its starting value of 0.
                        ThrowNotImplementedException("GetRoomRObjectEnumFromEPA", MyFormat("ept {0} not implemented", ept), LogLevel.Error);
                    }
                    break;
            }
            return rval;
        }
    }
}
