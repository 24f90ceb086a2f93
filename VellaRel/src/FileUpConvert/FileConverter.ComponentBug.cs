/*
 * Brings the channel name of each audio component in a loaded configuration into line with the
 * name that CheckComponentNames derives from the component's physical room, data type, position ID
 * and model. FixComponentBug accepts either a file container or a bare kernel. It walks the
 * physical rooms, then their subrooms, then each subroom's audio configurations, and visits the
 * component collections one after another in a fixed order. Most component kinds are renamed only
 * when the check reports a mismatch. Receive and transmit kinds always take the check's proposed
 * name, get a direction marker appended if it is missing, and are then compared with the current
 * name. Every rename edits the component in place and sets the shared FixApplied flag.
 */
using System;
using System.Linq;

using RmrProtocol_V10;  //  Latest project that is used
using Constants = RmrProtocol_V10.Constants;

namespace FileUpConvert
{
    using RmrProtocol_V10;  //  Latest project that is used
    using Constants = RmrProtocol_V10.Constants;

    public partial class FileConverter
    {
        //  It confirms and corrects component names against the component type and its location.
        private void FixComponentBug(ref object newKernel)
        {
            // The ref parameter is only read. Renamed components are changed in place inside the
            // object graph, and newKernel itself is never reassigned, so the caller keeps the same
            // reference it passed in.
            CKernel aKernel;
            // The container case is tested first and unwrapped to its Kernel; a bare kernel is
            // accepted second. Any other object, including null, reaches the early return with
            // nothing changed and FixApplied untouched.
            var aFileContainer = newKernel as CFileContainer;
            if (aFileContainer != null)
            {
                // The container's Kernel is walked as is. If it were null, reading PhysicalRooms
                // in the first loop would throw a NullReferenceException.
                aKernel = aFileContainer.Kernel;
            }
            else
            {
                // Reached only when newKernel is not a container. A kernel passed directly is
                // corrected exactly like one wrapped in a container.
                var theKernel = newKernel as CKernel;
                if (theKernel != null)
                    aKernel = theKernel;
                else
                    return;
            }

            // Every CheckComponentNames call below receives the physical room, not the subroom.
            // The subroom serves only as the route to the audio configurations, so naming rules
            // can depend on the room but not on which subroom holds the component.
            foreach (var physicalRoom in aKernel.PhysicalRooms)
            {
                foreach (var subroom in physicalRoom.Subrooms)
                {
                    // Declaring the loop variable as CConfig makes the foreach cast each element.
                    // An element of another type would throw InvalidCastException and end the
                    // pass, leaving any renames already made in place.
                    foreach (CConfig alliedIpConfig in subroom.AudioConfigurations)
                    {
                        // Standard rule, shared by most collections below: take the last node of
                        // the component's LocationID path as its position, ask CheckComponentNames
                        // for the expected name, and replace the name only when the check returns
                        // false.
                        foreach (var basicMicrophone in alliedIpConfig.BasicMicrophones)
                        {
                            // Only the last IDNode entry is read, and index Length - 1 assumes the
                            // path is non-empty. An empty IDNode array gives -1 and throws
                            // IndexOutOfRangeException. Type is converted through int, so it maps
                            // to Constants.EDataType by numeric value, not by member name.
                            var pType = (Constants.EDataType)(int)basicMicrophone.LocationID.IDNode[basicMicrophone.LocationID.IDNode.Length - 1].Type;
                            // ObjectID is the component's index at the last level of its path. It
                            // is passed to the check so that the expected name can depend on where
                            // the component sits.
                            var pID = basicMicrophone.LocationID.IDNode[basicMicrophone.LocationID.IDNode.Length - 1].ObjectID;
                            string correction;
                            // When the check returns true, correction is ignored and the name
                            // stays. When it returns false, correction is written even if it
                            // equals the current text, and FixApplied is still set.
                            if (!CheckComponentNames(physicalRoom, basicMicrophone.ChannelName, pType, pID, basicMicrophone.ModelID, out correction))
                            {
                                basicMicrophone.ChannelName = correction;
                                // This method only ever sets FixApplied to true and never clears
                                // it. After a pass it signals that at least one standard-rule
                                // check failed or one suffixed name changed.
                                FixApplied = true;
                            }
                        }
                        // Beamforming microphones use the same standard check-then-rename rule,
                        // with their own last-node type and ObjectID.
                        foreach (var beamFormingMicrophone in alliedIpConfig.BeamFormingMicrophones)
                        {
                            var pType = (Constants.EDataType)(int)beamFormingMicrophone.LocationID.IDNode[beamFormingMicrophone.LocationID.IDNode.Length - 1].Type;
                            var pID = beamFormingMicrophone.LocationID.IDNode[beamFormingMicrophone.LocationID.IDNode.Length - 1].ObjectID;
                            string correction;
                            // As with basic microphones, a false result alone triggers the rename.
                            // No text comparison against the old name is made on this path.
                            if (!CheckComponentNames(physicalRoom, beamFormingMicrophone.ChannelName, pType, pID, beamFormingMicrophone.ModelID, out correction))
                            {
                                beamFormingMicrophone.ChannelName = correction;
                                FixApplied = true;
                            }
                        }
                        // Bluetooth receives use the suffix rule instead. The check's boolean
                        // result is ignored, correction is always the candidate name, and a left
                        // or right receive marker is added before the candidate is compared with
                        // the current name.
                        foreach (var bluetoothReceive in alliedIpConfig.BluetoothReceives)
                        {
                            var pType = (Constants.EDataType)(int)bluetoothReceive.LocationID.IDNode[bluetoothReceive.LocationID.IDNode.Length - 1].Type;
                            var pID = bluetoothReceive.LocationID.IDNode[bluetoothReceive.LocationID.IDNode.Length - 1].ObjectID;
                            string correction;
                            // The return value is discarded, so only the out value matters here.
                            // Contains is called on correction next, so a null correction would
                            // throw.
                            CheckComponentNames(physicalRoom, bluetoothReceive.ChannelName, pType, pID, bluetoothReceive.ModelID, out correction);
                            // Both markers are tested so that a name already marked left or right
                            // is not marked again. Contains is an ordinal, case-sensitive
                            // substring search, so a marker anywhere in the name counts, not only
                            // at the end.
                            if (!correction.Contains("_L_Rx") && !correction.Contains("_R_Rx"))
                            {
                                // The ObjectID of the last path node picks the side: 0 appends the
                                // left marker and 1 the right. For example, correction "BT"
                                // becomes "BT_L_Rx" for ObjectID 0 and "BT_R_Rx" for ObjectID 1.
                                // Any other ObjectID leaves correction without a marker.
                                if (bluetoothReceive.LocationID.IDNode[bluetoothReceive.LocationID.IDNode.Length - 1].ObjectID == 0)
                                {
                                    correction += "_L_Rx";
                                }
                                else if (bluetoothReceive.LocationID.IDNode[bluetoothReceive.LocationID.IDNode.Length - 1].ObjectID == 1)
                                {
                                    correction += "_R_Rx";
                                }
                            }
                            // A write happens only on a real difference, using ordinal,
                            // case-sensitive string Equals. ChannelName must be non-null because
                            // Equals is called on it. If the final candidate already matches the
                            // stored name, nothing is written and FixApplied is left alone.
                            if (!bluetoothReceive.ChannelName.Equals(correction))
                            {
                                bluetoothReceive.ChannelName = correction;
                                FixApplied = true;
                            }
                        }
                        // Bluetooth transmits follow the suffix rule with a single "_Tx" marker
                        // and no left/right split, unlike the USB transmits further down.
                        foreach (var bluetoothTransmit in alliedIpConfig.BluetoothTransmits)
                        {
                            var pType = (Constants.EDataType)(int)bluetoothTransmit.LocationID.IDNode[bluetoothTransmit.LocationID.IDNode.Length - 1].Type;
                            var pID = bluetoothTransmit.LocationID.IDNode[bluetoothTransmit.LocationID.IDNode.Length - 1].ObjectID;
                            string correction;
                            // The result is ignored here too. The out value is the base that the
                            // marker is appended to.
                            CheckComponentNames(physicalRoom, bluetoothTransmit.ChannelName, pType, pID, bluetoothTransmit.ModelID, out correction);
                            // For example, correction "Out" becomes "Out_Tx". A name that already
                            // contains "_Tx" anywhere, such as "Out_Tx2", gets no second marker.
                            // Because "_L_Tx" and "_R_Tx" both contain "_Tx", a left/right
                            // transmit name also passes unchanged.
                            if (!correction.Contains("_Tx"))
                            {
                                correction += "_Tx";
                            }
                            // The same difference test as for receives: an unchanged candidate
                            // leaves both the name and FixApplied untouched.
                            if (!bluetoothTransmit.ChannelName.Equals(correction))
                            {
                                bluetoothTransmit.ChannelName = correction;
                                FixApplied = true;
                            }
                        }
                        // CT2 beamforming microphones return to the standard rule, renamed only
                        // when the check returns false.
                        foreach (var CT2beamFormingMicrophone in alliedIpConfig.CT2BeamFormingMicrophone)
                        {
                            var pType = (Constants.EDataType)(int)CT2beamFormingMicrophone.LocationID.IDNode[CT2beamFormingMicrophone.LocationID.IDNode.Length - 1].Type;
                            var pID = CT2beamFormingMicrophone.LocationID.IDNode[CT2beamFormingMicrophone.LocationID.IDNode.Length - 1].ObjectID;
                            string correction;
                            // Nothing is appended on this path; correction is written exactly as
                            // the check produced it.
                            if (!CheckComponentNames(physicalRoom, CT2beamFormingMicrophone.ChannelName, pType, pID, CT2beamFormingMicrophone.ModelID, out correction))
                            {
                                CT2beamFormingMicrophone.ChannelName = correction;
                                FixApplied = true;
                            }
                        }
                        // CT2 speaker outputs are handled by the standard rule, with the position
                        // taken from their own last path node.
                        foreach (var CT2speakerOutput in alliedIpConfig.CT2SpeakerOutput)
                        {
                            var pType = (Constants.EDataType)(int)CT2speakerOutput.LocationID.IDNode[CT2speakerOutput.LocationID.IDNode.Length - 1].Type;
                            var pID = CT2speakerOutput.LocationID.IDNode[CT2speakerOutput.LocationID.IDNode.Length - 1].ObjectID;
                            string correction;
                            // A false result replaces the name and sets the flag; a true result
                            // leaves the component alone.
                            if (!CheckComponentNames(physicalRoom, CT2speakerOutput.ChannelName, pType, pID, CT2speakerOutput.ModelID, out correction))
                            {
                                CT2speakerOutput.ChannelName = correction;
                                FixApplied = true;
                            }
                        }
                        // CT beamforming microphones follow the standard rule, each checked
                        // against the enclosing physical room.
                        foreach (var cTBeamFormingMicrophone in alliedIpConfig.CTBeamformingMicrophones)
                        {
                            var pType = (Constants.EDataType)(int)cTBeamFormingMicrophone.LocationID.IDNode[cTBeamFormingMicrophone.LocationID.IDNode.Length - 1].Type;
                            var pID = cTBeamFormingMicrophone.LocationID.IDNode[cTBeamFormingMicrophone.LocationID.IDNode.Length - 1].ObjectID;
                            string correction;
                            // Same result handling as the other standard-rule collections: rename
                            // on false, otherwise skip.
                            if (!CheckComponentNames(physicalRoom, cTBeamFormingMicrophone.ChannelName, pType, pID, cTBeamFormingMicrophone.ModelID, out correction))
                            {
                                cTBeamFormingMicrophone.ChannelName = correction;
                                FixApplied = true;
                            }
                        }
                        // CTH beamforming microphones use the standard rule, with no suffix
                        // handling.
                        foreach (var cTHBeamFormingMicrophone in alliedIpConfig.CTHBeamformingMicrophones)
                        {
                            var pType = (Constants.EDataType)(int)cTHBeamFormingMicrophone.LocationID.IDNode[cTHBeamFormingMicrophone.LocationID.IDNode.Length - 1].Type;
                            var pID = cTHBeamFormingMicrophone.LocationID.IDNode[cTHBeamFormingMicrophone.LocationID.IDNode.Length - 1].ObjectID;
                            string correction;
                            // A false result copies correction into ChannelName and marks the pass
                            // as having applied a fix.
                            if (!CheckComponentNames(physicalRoom, cTHBeamFormingMicrophone.ChannelName, pType, pID, cTHBeamFormingMicrophone.ModelID, out correction))
                            {
                                cTHBeamFormingMicrophone.ChannelName = correction;
                                FixApplied = true;
                            }
                        }
                        // CTH speaker outputs use the standard rule, like the CT2 and CT speaker
                        // outputs.
                        foreach (var cTHSpeakerOutput in alliedIpConfig.CTHSpeakerOutput)
                        {
                            var pType = (Constants.EDataType)(int)cTHSpeakerOutput.LocationID.IDNode[cTHSpeakerOutput.LocationID.IDNode.Length - 1].Type;
                            var pID = cTHSpeakerOutput.LocationID.IDNode[cTHSpeakerOutput.LocationID.IDNode.Length - 1].ObjectID;
                            string correction;
                            if (!CheckComponentNames(physicalRoom, cTHSpeakerOutput.ChannelName, pType, pID, cTHSpeakerOutput.ModelID, out correction))
                            {
                                cTHSpeakerOutput.ChannelName = correction;
                                FixApplied = true;
                            }
                        }
                        // CT speaker outputs follow the standard rule. Their type and ObjectID
                        // come from the last IDNode entry, just as in every other loop.
                        foreach (var cTSpeakerOutput in alliedIpConfig.CTSpeakerOutput)
                        {
                            var pType = (Constants.EDataType)(int)cTSpeakerOutput.LocationID.IDNode[cTSpeakerOutput.LocationID.IDNode.Length - 1].Type;
                            var pID = cTSpeakerOutput.LocationID.IDNode[cTSpeakerOutput.LocationID.IDNode.Length - 1].ObjectID;
                            string correction;
                            // On false, correction is written unconditionally, even when it equals
                            // the current text.
                            if (!CheckComponentNames(physicalRoom, cTSpeakerOutput.ChannelName, pType, pID, cTSpeakerOutput.ModelID, out correction))
                            {
                                cTSpeakerOutput.ChannelName = correction;
                                FixApplied = true;
                            }
                        }
                        // Dante inputs use the standard rule. Unlike the receive kinds, they get
                        // no direction marker from this method.
                        foreach (var danteInput in alliedIpConfig.DanteInput)
                        {
                            var pType = (Constants.EDataType)(int)danteInput.LocationID.IDNode[danteInput.LocationID.IDNode.Length - 1].Type;
                            var pID = danteInput.LocationID.IDNode[danteInput.LocationID.IDNode.Length - 1].ObjectID;
                            string correction;
                            // The boolean result alone decides whether the name is replaced.
                            if (!CheckComponentNames(physicalRoom, danteInput.ChannelName, pType, pID, danteInput.ModelID, out correction))
                            {
                                danteInput.ChannelName = correction;
                                FixApplied = true;
                            }
                        }
                        // Dante outputs use the standard rule. Unlike the transmit kinds, they get
                        // no "_Tx" marker here.
                        foreach (var danteOutput in alliedIpConfig.DanteOutput)
                        {
                            var pType = (Constants.EDataType)(int)danteOutput.LocationID.IDNode[danteOutput.LocationID.IDNode.Length - 1].Type;
                            var pID = danteOutput.LocationID.IDNode[danteOutput.LocationID.IDNode.Length - 1].ObjectID;
                            string correction;
                            // Rename and flag only on a false result from the check.
                            if (!CheckComponentNames(physicalRoom, danteOutput.ChannelName, pType, pID, danteOutput.ModelID, out correction))
                            {
                                danteOutput.ChannelName = correction;
                                FixApplied = true;
                            }
                        }
                        // Dialog microphones follow the standard rule.
                        foreach (var dialogMicrophone in alliedIpConfig.DialogMicrophones)
                        {
                            var pType = (Constants.EDataType)(int)dialogMicrophone.LocationID.IDNode[dialogMicrophone.LocationID.IDNode.Length - 1].Type;
                            var pID = dialogMicrophone.LocationID.IDNode[dialogMicrophone.LocationID.IDNode.Length - 1].ObjectID;
                            string correction;
                            // As elsewhere, true keeps the name and false replaces it with
                            // correction.
                            if (!CheckComponentNames(physicalRoom, dialogMicrophone.ChannelName, pType, pID, dialogMicrophone.ModelID, out correction))
                            {
                                dialogMicrophone.ChannelName = correction;
                                FixApplied = true;
                            }
                        }
                        // Faders are checked like audio channels, with their type, ObjectID and
                        // ModelID passed to the same naming check.
                        foreach (var fader in alliedIpConfig.Faders)
                        {
                            var pType = (Constants.EDataType)(int)fader.LocationID.IDNode[fader.LocationID.IDNode.Length - 1].Type;
                            var pID = fader.LocationID.IDNode[fader.LocationID.IDNode.Length - 1].ObjectID;
                            string correction;
                            // A false result renames the fader and sets FixApplied.
                            if (!CheckComponentNames(physicalRoom, fader.ChannelName, pType, pID, fader.ModelID, out correction))
                            {
                                fader.ChannelName = correction;
                                FixApplied = true;
                            }
                        }
                        // Huddle aux receives use the suffix rule with a plain "_Rx" marker
                        // instead of a left/right pair, since there is no ObjectID branch here.
                        foreach (var huddleAuxReceive in alliedIpConfig.HuddleAuxReceives)
                        {
                            var pType = (Constants.EDataType)(int)huddleAuxReceive.LocationID.IDNode[huddleAuxReceive.LocationID.IDNode.Length - 1].Type;
                            var pID = huddleAuxReceive.LocationID.IDNode[huddleAuxReceive.LocationID.IDNode.Length - 1].ObjectID;
                            string correction;
                            // The result is ignored; correction is taken as the base name
                            // regardless of whether the check passed.
                            CheckComponentNames(physicalRoom, huddleAuxReceive.ChannelName, pType, pID, huddleAuxReceive.ModelID, out correction);
                            // "_L_Rx" and "_R_Rx" both contain "_Rx", so a name carrying either
                            // stereo marker also passes this test unchanged. For example,
                            // correction "Aux" becomes "Aux_Rx".
                            if (!correction.Contains("_Rx"))
                            {
                                correction += "_Rx";
                            }
                            // Write and flag only when the final candidate differs from the stored
                            // name.
                            if (!huddleAuxReceive.ChannelName.Equals(correction))
                            {
                                huddleAuxReceive.ChannelName = correction;
                                FixApplied = true;
                            }
                        }
                        // Huddle line inputs go back to the standard rule, which covers every
                        // huddle collection except the aux receives.
                        foreach (var huddleLineInput in alliedIpConfig.HuddleLineInputs)
                        {
                            var pType = (Constants.EDataType)(int)huddleLineInput.LocationID.IDNode[huddleLineInput.LocationID.IDNode.Length - 1].Type;
                            var pID = huddleLineInput.LocationID.IDNode[huddleLineInput.LocationID.IDNode.Length - 1].ObjectID;
                            string correction;
                            // Rename on a false result; otherwise leave the name as is.
                            if (!CheckComponentNames(physicalRoom, huddleLineInput.ChannelName, pType, pID, huddleLineInput.ModelID, out correction))
                            {
                                huddleLineInput.ChannelName = correction;
                                FixApplied = true;
                            }
                        }
                        // Huddle microphones use the standard rule.
                        foreach (var huddleMicrophone in alliedIpConfig.HuddleMicrophones)
                        {
                            var pType = (Constants.EDataType)(int)huddleMicrophone.LocationID.IDNode[huddleMicrophone.LocationID.IDNode.Length - 1].Type;
                            var pID = huddleMicrophone.LocationID.IDNode[huddleMicrophone.LocationID.IDNode.Length - 1].ObjectID;
                            string correction;
                            // The name is replaced only when the check reports a mismatch.
                            if (!CheckComponentNames(physicalRoom, huddleMicrophone.ChannelName, pType, pID, huddleMicrophone.ModelID, out correction))
                            {
                                huddleMicrophone.ChannelName = correction;
                                FixApplied = true;
                            }
                        }
                        // Huddle outputs use the standard rule and get no transmit marker.
                        foreach (var huddleOutput in alliedIpConfig.HuddleOutputs)
                        {
                            var pType = (Constants.EDataType)(int)huddleOutput.LocationID.IDNode[huddleOutput.LocationID.IDNode.Length - 1].Type;
                            var pID = huddleOutput.LocationID.IDNode[huddleOutput.LocationID.IDNode.Length - 1].ObjectID;
                            string correction;
                            // A false result writes correction and sets the flag.
                            if (!CheckComponentNames(physicalRoom, huddleOutput.ChannelName, pType, pID, huddleOutput.ModelID, out correction))
                            {
                                huddleOutput.ChannelName = correction;
                                FixApplied = true;
                            }
                        }
                        // Huddle processing blocks are named by the same check as channels, using
                        // the standard rule.
                        foreach (var huddleProcBlock in alliedIpConfig.HuddleProcBlocks)
                        {
                            var pType = (Constants.EDataType)(int)huddleProcBlock.LocationID.IDNode[huddleProcBlock.LocationID.IDNode.Length - 1].Type;
                            var pID = huddleProcBlock.LocationID.IDNode[huddleProcBlock.LocationID.IDNode.Length - 1].ObjectID;
                            string correction;
                            // Rename on false, skip on true.
                            if (!CheckComponentNames(physicalRoom, huddleProcBlock.ChannelName, pType, pID, huddleProcBlock.ModelID, out correction))
                            {
                                huddleProcBlock.ChannelName = correction;
                                FixApplied = true;
                            }
                        }
                        // Huddle speaker outputs use the standard rule.
                        foreach (var huddleSpeakerOutput in alliedIpConfig.HuddleSpeakerOutputs)
                        {
                            var pType = (Constants.EDataType)(int)huddleSpeakerOutput.LocationID.IDNode[huddleSpeakerOutput.LocationID.IDNode.Length - 1].Type;
                            var pID = huddleSpeakerOutput.LocationID.IDNode[huddleSpeakerOutput.LocationID.IDNode.Length - 1].ObjectID;
                            string correction;
                            // The boolean result decides whether the name is replaced.
                            if (!CheckComponentNames(physicalRoom, huddleSpeakerOutput.ChannelName, pType, pID, huddleSpeakerOutput.ModelID, out correction))
                            {
                                huddleSpeakerOutput.ChannelName = correction;
                                FixApplied = true;
                            }
                        }
                        // General inputs use the standard rule; no receive marker is added.
                        foreach (var input in alliedIpConfig.Inputs)
                        {
                            var pType = (Constants.EDataType)(int)input.LocationID.IDNode[input.LocationID.IDNode.Length - 1].Type;
                            var pID = input.LocationID.IDNode[input.LocationID.IDNode.Length - 1].ObjectID;
                            string correction;
                            // Rename and set FixApplied when the check returns false.
                            if (!CheckComponentNames(physicalRoom, input.ChannelName, pType, pID, input.ModelID, out correction))
                            {
                                input.ChannelName = correction;
                                FixApplied = true;
                            }
                        }
                        // Microphones in the general collection use the standard rule.
                        foreach (var microphone in alliedIpConfig.Microphones)
                        {
                            var pType = (Constants.EDataType)(int)microphone.LocationID.IDNode[microphone.LocationID.IDNode.Length - 1].Type;
                            var pID = microphone.LocationID.IDNode[microphone.LocationID.IDNode.Length - 1].ObjectID;
                            string correction;
                            // On a false result, correction replaces the channel name.
                            if (!CheckComponentNames(physicalRoom, microphone.ChannelName, pType, pID, microphone.ModelID, out correction))
                            {
                                microphone.ChannelName = correction;
                                FixApplied = true;
                            }
                        }
                        // General outputs use the standard rule; no transmit marker is added.
                        foreach (var output in alliedIpConfig.Outputs)
                        {
                            var pType = (Constants.EDataType)(int)output.LocationID.IDNode[output.LocationID.IDNode.Length - 1].Type;
                            var pID = output.LocationID.IDNode[output.LocationID.IDNode.Length - 1].ObjectID;
                            string correction;
                            // The name changes only when the check returns false.
                            if (!CheckComponentNames(physicalRoom, output.ChannelName, pType, pID, output.ModelID, out correction))
                            {
                                output.ChannelName = correction;
                                FixApplied = true;
                            }
                        }
                        // Processing blocks use the standard rule, like the huddle processing
                        // blocks.
                        foreach (var procBlock in alliedIpConfig.ProcBlocks)
                        {
                            var pType = (Constants.EDataType)(int)procBlock.LocationID.IDNode[procBlock.LocationID.IDNode.Length - 1].Type;
                            var pID = procBlock.LocationID.IDNode[procBlock.LocationID.IDNode.Length - 1].ObjectID;
                            string correction;
                            // A false result writes correction and flags the pass.
                            if (!CheckComponentNames(physicalRoom, procBlock.ChannelName, pType, pID, procBlock.ModelID, out correction))
                            {
                                procBlock.ChannelName = correction;
                                FixApplied = true;
                            }
                        }
                        // Speaker outputs use the standard rule.
                        foreach (var speakerOutput in alliedIpConfig.SpeakerOutput)
                        {
                            var pType = (Constants.EDataType)(int)speakerOutput.LocationID.IDNode[speakerOutput.LocationID.IDNode.Length - 1].Type;
                            var pID = speakerOutput.LocationID.IDNode[speakerOutput.LocationID.IDNode.Length - 1].ObjectID;
                            string correction;
                            // Rename on false, otherwise no change.
                            if (!CheckComponentNames(physicalRoom, speakerOutput.ChannelName, pType, pID, speakerOutput.ModelID, out correction))
                            {
                                speakerOutput.ChannelName = correction;
                                FixApplied = true;
                            }
                        }
                        // Standard microphones use the standard rule.
                        foreach (var standardMicrophone in alliedIpConfig.StandardMicrophone)
                        {
                            var pType = (Constants.EDataType)(int)standardMicrophone.LocationID.IDNode[standardMicrophone.LocationID.IDNode.Length - 1].Type;
                            var pID = standardMicrophone.LocationID.IDNode[standardMicrophone.LocationID.IDNode.Length - 1].ObjectID;
                            string correction;
                            // The boolean result alone decides the rename.
                            if (!CheckComponentNames(physicalRoom, standardMicrophone.ChannelName, pType, pID, standardMicrophone.ModelID, out correction))
                            {
                                standardMicrophone.ChannelName = correction;
                                FixApplied = true;
                            }
                        }
                        // Telco receives use the suffix rule with a single "_Rx" marker, as huddle
                        // aux receives do.
                        foreach (var telcoReceive in alliedIpConfig.TelcoReceives)
                        {
                            var pType = (Constants.EDataType)(int)telcoReceive.LocationID.IDNode[telcoReceive.LocationID.IDNode.Length - 1].Type;
                            var pID = telcoReceive.LocationID.IDNode[telcoReceive.LocationID.IDNode.Length - 1].ObjectID;
                            string correction;
                            // The result is ignored; correction becomes the base name whatever the
                            // check decided.
                            CheckComponentNames(physicalRoom, telcoReceive.ChannelName, pType, pID, telcoReceive.ModelID, out correction);
                            // A name already containing "_Rx", or either stereo receive marker, is
                            // left without a further marker.
                            if (!correction.Contains("_Rx"))
                            {
                                correction += "_Rx";
                            }
                            // Only a changed candidate is written and flagged.
                            if (!telcoReceive.ChannelName.Equals(correction))
                            {
                                telcoReceive.ChannelName = correction;
                                FixApplied = true;
                            }
                        }
                        // Telco transmits use the suffix rule with a single "_Tx" marker.
                        foreach (var telcoTransmit in alliedIpConfig.TelcoTransmits)
                        {
                            var pType = (Constants.EDataType)(int)telcoTransmit.LocationID.IDNode[telcoTransmit.LocationID.IDNode.Length - 1].Type;
                            var pID = telcoTransmit.LocationID.IDNode[telcoTransmit.LocationID.IDNode.Length - 1].ObjectID;
                            string correction;
                            // The return value is discarded; only correction is used.
                            CheckComponentNames(physicalRoom, telcoTransmit.ChannelName, pType, pID, telcoTransmit.ModelID, out correction);
                            // For example, correction "Line" becomes "Line_Tx", while "Line_Tx" is
                            // left as it is.
                            if (!correction.Contains("_Tx"))
                            {
                                correction += "_Tx";
                            }
                            // Write and set FixApplied only when the candidate differs from the
                            // current name.
                            if (!telcoTransmit.ChannelName.Equals(correction))
                            {
                                telcoTransmit.ChannelName = correction;
                                FixApplied = true;
                            }
                        }
                        // Declaring each element as CUsbReceive makes the foreach cast it, so an
                        // element of another type throws InvalidCastException. Expansion USB
                        // receives use the left/right receive rule, as Bluetooth receives do.
                        foreach (CUsbReceive usbReceiveExp in alliedIpConfig.UsbReceiveExps)
                        {
                            var pType = (Constants.EDataType)(int)usbReceiveExp.LocationID.IDNode[usbReceiveExp.LocationID.IDNode.Length - 1].Type;
                            var pID = usbReceiveExp.LocationID.IDNode[usbReceiveExp.LocationID.IDNode.Length - 1].ObjectID;
                            string correction;
                            // The result is ignored; correction must be non-null for the Contains
                            // calls that follow.
                            CheckComponentNames(physicalRoom, usbReceiveExp.ChannelName, pType, pID, usbReceiveExp.ModelID, out correction);
                            // A name that already holds either side's receive marker is not marked
                            // again.
                            if (!correction.Contains("_L_Rx") && !correction.Contains("_R_Rx"))
                            {
                                // ObjectID 0 appends the left marker and 1 the right. For example,
                                // "Usb" with ObjectID 0 becomes "Usb_L_Rx". ObjectID 2 leaves
                                // "Usb" with no marker.
                                if (usbReceiveExp.LocationID.IDNode[usbReceiveExp.LocationID.IDNode.Length - 1].ObjectID == 0)
                                {
                                    correction += "_L_Rx";
                                }
                                else if (usbReceiveExp.LocationID.IDNode[usbReceiveExp.LocationID.IDNode.Length - 1].ObjectID == 1)
                                {
                                    correction += "_R_Rx";
                                }
                            }
                            // Write and flag only on an actual difference.
                            if (!usbReceiveExp.ChannelName.Equals(correction))
                            {
                                usbReceiveExp.ChannelName = correction;
                                FixApplied = true;
                            }
                        }
                        // Plain USB receives use the same left/right rule as the expansion
                        // receives, without the explicit element cast.
                        foreach (var usbReceive in alliedIpConfig.UsbReceives)
                        {
                            var pType = (Constants.EDataType)(int)usbReceive.LocationID.IDNode[usbReceive.LocationID.IDNode.Length - 1].Type;
                            var pID = usbReceive.LocationID.IDNode[usbReceive.LocationID.IDNode.Length - 1].ObjectID;
                            string correction;
                            // The check's verdict is ignored; correction is the base for the
                            // marker.
                            CheckComponentNames(physicalRoom, usbReceive.ChannelName, pType, pID, usbReceive.ModelID, out correction);
                            if (!correction.Contains("_L_Rx") && !correction.Contains("_R_Rx"))
                            {
                                // 0 maps to left and 1 to right; other ObjectIDs leave correction
                                // without a marker.
                                if (usbReceive.LocationID.IDNode[usbReceive.LocationID.IDNode.Length - 1].ObjectID == 0)
                                {
                                    correction += "_L_Rx";
                                }
                                else if (usbReceive.LocationID.IDNode[usbReceive.LocationID.IDNode.Length - 1].ObjectID == 1)
                                {
                                    correction += "_R_Rx";
                                }
                            }
                            // An unchanged candidate leaves both the name and FixApplied alone.
                            if (!usbReceive.ChannelName.Equals(correction))
                            {
                                usbReceive.ChannelName = correction;
                                FixApplied = true;
                            }
                        }
                        // Each element is cast to CUsbTransmit. USB transmits take a left/right
                        // "_L_Tx"/"_R_Tx" marker, unlike the Bluetooth, telco and VoIP transmits,
                        // which take a plain "_Tx".
                        foreach (CUsbTransmit usbTransmitExp in alliedIpConfig.UsbTransmitExps)
                        {
                            var pType = (Constants.EDataType)(int)usbTransmitExp.LocationID.IDNode[usbTransmitExp.LocationID.IDNode.Length - 1].Type;
                            var pID = usbTransmitExp.LocationID.IDNode[usbTransmitExp.LocationID.IDNode.Length - 1].ObjectID;
                            string correction;
                            // The result is ignored, as in every suffix-rule loop.
                            CheckComponentNames(physicalRoom, usbTransmitExp.ChannelName, pType, pID, usbTransmitExp.ModelID, out correction);
                            // Both transmit side markers are tested so that neither is duplicated.
                            if (!correction.Contains("_L_Tx") && !correction.Contains("_R_Tx"))
                            {
                                // For example, "Usb" with ObjectID 1 becomes "Usb_R_Tx". ObjectID
                                // 3 stays "Usb" and is compared with the current name without a
                                // marker.
                                if (usbTransmitExp.LocationID.IDNode[usbTransmitExp.LocationID.IDNode.Length - 1].ObjectID == 0)
                                {
                                    correction += "_L_Tx";
                                }
                                else if (usbTransmitExp.LocationID.IDNode[usbTransmitExp.LocationID.IDNode.Length - 1].ObjectID == 1)
                                {
                                    correction += "_R_Tx";
                                }
                            }
                            // Write and flag only when the candidate differs.
                            if (!usbTransmitExp.ChannelName.Equals(correction))
                            {
                                usbTransmitExp.ChannelName = correction;
                                FixApplied = true;
                            }
                        }
                        // Plain USB transmits repeat the expansion-transmit logic without the
                        // explicit cast.
                        foreach (var usbTransmit in alliedIpConfig.UsbTransmits)
                        {
                            var pType = (Constants.EDataType)(int)usbTransmit.LocationID.IDNode[usbTransmit.LocationID.IDNode.Length - 1].Type;
                            var pID = usbTransmit.LocationID.IDNode[usbTransmit.LocationID.IDNode.Length - 1].ObjectID;
                            string correction;
                            // Only the out value is used here.
                            CheckComponentNames(physicalRoom, usbTransmit.ChannelName, pType, pID, usbTransmit.ModelID, out correction);
                            if (!correction.Contains("_L_Tx") && !correction.Contains("_R_Tx"))
                            {
                                // ObjectID 0 yields the left transmit marker and 1 the right.
                                if (usbTransmit.LocationID.IDNode[usbTransmit.LocationID.IDNode.Length - 1].ObjectID == 0)
                                {
                                    correction += "_L_Tx";
                                }
                                else if (usbTransmit.LocationID.IDNode[usbTransmit.LocationID.IDNode.Length - 1].ObjectID == 1)
                                {
                                    correction += "_R_Tx";
                                }
                            }
                            // Write and set FixApplied only on a real change.
                            if (!usbTransmit.ChannelName.Equals(correction))
                            {
                                usbTransmit.ChannelName = correction;
                                FixApplied = true;
                            }
                        }
                        // Voice lifts use the standard rule and are the last collection handled
                        // that way.
                        foreach (var voiceLift in alliedIpConfig.VoiceLifts)
                        {
                            var pType = (Constants.EDataType)(int)voiceLift.LocationID.IDNode[voiceLift.LocationID.IDNode.Length - 1].Type;
                            var pID = voiceLift.LocationID.IDNode[voiceLift.LocationID.IDNode.Length - 1].ObjectID;
                            string correction;
                            // Rename on a false result only.
                            if (!CheckComponentNames(physicalRoom, voiceLift.ChannelName, pType, pID, voiceLift.ModelID, out correction))
                            {
                                voiceLift.ChannelName = correction;
                                FixApplied = true;
                            }
                        }
                        // VoIP receives use the suffix rule with a single "_Rx" marker.
                        foreach (var voipReceive in alliedIpConfig.VoipReceives)
                        {
                            var pType = (Constants.EDataType)(int)voipReceive.LocationID.IDNode[voipReceive.LocationID.IDNode.Length - 1].Type;
                            var pID = voipReceive.LocationID.IDNode[voipReceive.LocationID.IDNode.Length - 1].ObjectID;
                            string correction;
                            // The result is discarded; correction is the candidate base name.
                            CheckComponentNames(physicalRoom, voipReceive.ChannelName, pType, pID, voipReceive.ModelID, out correction);
                            // A name containing "_Rx" anywhere, including a stereo marker, needs
                            // no addition.
                            if (!correction.Contains("_Rx"))
                            {
                                correction += "_Rx";
                            }
                            // Write and flag only when the candidate differs.
                            if (!voipReceive.ChannelName.Equals(correction))
                            {
                                voipReceive.ChannelName = correction;
                                FixApplied = true;
                            }
                        }
                        // VoIP transmits are the last collection visited in each configuration,
                        // and they take a single "_Tx" marker.
                        foreach (var voipTransmit in alliedIpConfig.VoipTransmits)
                        {
                            var pType = (Constants.EDataType)(int)voipTransmit.LocationID.IDNode[voipTransmit.LocationID.IDNode.Length - 1].Type;
                            var pID = voipTransmit.LocationID.IDNode[voipTransmit.LocationID.IDNode.Length - 1].ObjectID;
                            string correction;
                            // The check's verdict is ignored; correction is used as the base name.
                            CheckComponentNames(physicalRoom, voipTransmit.ChannelName, pType, pID, voipTransmit.ModelID, out correction);
                            // For example, correction "Voip" becomes "Voip_Tx"; a name that
                            // already contains "_Tx" is kept.
                            if (!correction.Contains("_Tx"))
                            {
                                correction += "_Tx";
                            }
                            // Only a real difference is written. After this loop the walk moves on
                            // to the next configuration, subroom or physical room.
                            if (!voipTransmit.ChannelName.Equals(correction))
                            {
                                voipTransmit.ChannelName = correction;
                                FixApplied = true;
                            }
                        }
                    }
                }
            }
        }
    }
}
