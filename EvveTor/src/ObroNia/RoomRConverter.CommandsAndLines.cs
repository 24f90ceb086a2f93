/*
 * Converts the live configuration into protocol commands: output-reference crosspoints for each
 * kind of microphone, matrix crosspoints, and rows of room, stack, VBox, Plink, VoIP, box, Dante
 * and gating-group tables. Text tables are split on CR and LF, their first two rows are skipped as
 * headers, and reading stops at the first row containing END. Most line converters shown fill a
 * command object, serialize it into a CommPacketStructure with PacketType 0x04 and Status 1, and
 * pass the byte stream with VTable to CommandConverter.ConvertFromEpa, putting the result into the
 * caller's list. GetPlinkEntries attaches entries to the devices in a CVTableCmd's VTable, the
 * array GetVBoxCommands fills, so that array must exist first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvveTor;
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;
using Slf;

namespace ObroNia
{
    public partial class RoomRConverter
    {
        /// <summary>
        /// Link type given to GetEPDataFromSystemNumbering for the CTH beamforming array. The plain
        /// microphone block passes 1 instead, and the other blocks cast an EASILinkType member.
        /// </summary>
        private const int CthBeamformingMixerInputLinkType = 50;
        /// <summary>
        /// Used as both items of the data type pair when ConvertDanteLine resolves an input
        /// channel; the next constant plays the same part for outputs.
        /// </summary>
        private const EDataType DanteInputDataType = (EDataType)1073;
        private const EDataType DanteOutputDataType = (EDataType)1096;

        /// <summary>
        /// Builds one OutputRef matrix command per live microphone of six kinds, provided it has a
        /// nonzero EBUSS channel, a valid logical input channel and a matching output reference. It
        /// then converts every live crosspoint through the packet path. Each microphone block runs
        /// the same steps and differs only in its collection, routable type and link type. The
        /// ReferenceCommands flag is set only after the plain microphone block and the huddle
        /// block, and only when their "live" key exists. The return value is the outcome of the
        /// last crosspoint conversion, or true when there are no live crosspoints.
        /// </summary>
        private bool GetReferenceCommands(ref List<IRCommand> commands, ref EConvertTypes converted)
        {
            // Only the crosspoint loop reassigns this; the microphone blocks never change it.
            bool convertStatus = true;

            //check Microphone Objects
            if (E2RCommon._Microphones.ContainsKey("live"))
            {
                // Each microphone yields at most one command; the EBUSS check, the channel lookup
                // and the reference search can each drop it.
                foreach (CTIMP013Microphone mic in E2RCommon._Microphones["live"])
                {
                    //ignore crosspoints with no Ebuss destination (bug filter)
                    if (mic.TIMP013MicrophoneEBUSS.EBUSS_CHAN == 0)
                        continue;

                    // Every reference built here is routed and non-volatile; only the input
                    // routable type differs between the blocks.
                    COutputRefCpt outRefCpt = new COutputRefCpt { Route = true, InputRoutableType = (Int16)ERoutableType.Microphone, OutputRefCrosspointType = (UInt16)EOutputRefCrosspointType.NonVolatile };

                    //get input source
                    Tuple<byte, ushort, ushort> inputSource = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(1, mic.ID);
                    // Item1 and Item3 of the numbering tuple feed the lookup, and Item2 is not
                    // used. UInt32.MaxValue is treated as invalid, and such microphones are
                    // skipped without a command.
                    uint modelType = E2RCommon.GetRoomrLogicalChannelFromEPA(inputSource.Item1, (uint)outRefCpt.InputRoutableType, inputSource.Item3, Kernel, VTable);
                    //if invalid, skip
                    if (modelType == UInt32.MaxValue)
                        continue;

                    outRefCpt.InputChannelID = modelType;

                    //get the output Reference
                    Tuple<byte, ushort, ushort> outputRef = GetOutputRefType(mic.TIMP013MicrophoneEBUSS.EBUSS_CHAN);

                    // Starts false and is handed to the search helper. The helper returns it
                    // unchanged when no configured reference matches, so only a match adds a
                    // command.
                    bool conversionSuccess = false;
                    //if the reference is of Custom type
                    if (outputRef.Item2 == (uint)VBoxDeviceType.Doc_Controller)
                    {
                        // For a Doc_Controller reference, the location is first derived straight
                        // from the tuple. GetCustomOutputRef replaces it with the configured
                        // location on a match; without a match the command is dropped anyway.
                        outRefCpt.OutputRefPropsLocID = E2RCommon.GetRoomrLocationIdFromEPA(VTable, Kernel, false, outputRef.Item1,
                                                                                            outputRef.Item2, outputRef.Item3, 0, 0, 0);
                        conversionSuccess = GetCustomOutputRef(outRefCpt, outputRef, conversionSuccess);
                    }
                    else
                    {
                        // Any other device type must match a configured output reference by its
                        // output channel location.
                        conversionSuccess = GetOutputRef(outRefCpt, outputRef, conversionSuccess);
                    }

                    if (conversionSuccess)
                    {
                        // The command wraps the same COutputRefCpt instance filled above.
                        CMatrixCmd command = new CMatrixCmd { MatrixCmdType = (byte)EMatrixCmdType.OutputRef, OutputRefCpt = outRefCpt };

                        // The description is built from the routable type and the ObjectIDs of the
                        // first two location nodes, so the location must hold at least two nodes.
                        // It is passed with LogLevel.Information.
                        E2RCommon.ThrowNotImplementedException("GetReferenceCommands",
                                                               @"Adding Reference packet: " + ((ERoutableType)(command.OutputRefCpt.InputRoutableType)) +
                                                               @" to " +
                                                               String.Format(@"{0} ", command.OutputRefCpt.OutputRefPropsLocID.IDNode[0].ObjectID) +
                                                               String.Format(@"{0}", command.OutputRefCpt.OutputRefPropsLocID.IDNode[1].ObjectID)
                                                               , LogLevel.Information);

                        commands.Add(command);
                    }
                }
                // Set whenever the live key exists, even if every microphone was skipped.
                converted |= EConvertTypes.ReferenceCommands;
            }

            //check BeamForming Microphone Objects
            if (E2RCommon._BeamFormingMicrophones.ContainsKey("live"))
            {
                // Beamforming microphones use the same steps, with routable type BFMicrophone and
                // the BFMixerInputConnection link type.
                foreach (CTIMP013Beamforming_Mic mic in E2RCommon._BeamFormingMicrophones["live"])
                {
                    //ignore crosspoints with no Ebuss destination (bug filter)
                    if (mic.TIMP013Beamforming_MicEBUSS.TIMP013Beamforming_MicEBUSS_EBUSS_CHAN == 0)
                        continue;

                    // Only the routable type differs from the plain microphone block.
                    COutputRefCpt outRefCpt = new COutputRefCpt { Route = true, InputRoutableType = (Int16)ERoutableType.BFMicrophone, OutputRefCrosspointType = (UInt16)EOutputRefCrosspointType.NonVolatile };

                    //get input source
                    Tuple<byte, ushort, ushort> inputSource = EPPT2RoomRCommon.GetEPDataFromSystemNumbering((int)EASILinkType.BFMixerInputConnection, mic.ID);
                    uint modelType = E2RCommon.GetRoomrLogicalChannelFromEPA(inputSource.Item1, (uint)outRefCpt.InputRoutableType, inputSource.Item3, Kernel, VTable);
                    //if invalid, skip
                    if (modelType == UInt32.MaxValue)
                        continue;

                    outRefCpt.InputChannelID = modelType;

                    //get the output Reference
                    Tuple<byte, ushort, ushort> outputRef = GetOutputRefType(mic.TIMP013Beamforming_MicEBUSS.TIMP013Beamforming_MicEBUSS_EBUSS_CHAN);

                    bool conversionSuccess = false;
                    //if the reference is of Custom type
                    if (outputRef.Item2 == (uint)VBoxDeviceType.Doc_Controller)
                    {
                        outRefCpt.OutputRefPropsLocID = E2RCommon.GetRoomrLocationIdFromEPA(VTable, Kernel, false, outputRef.Item1,
                                                                                      outputRef.Item2, outputRef.Item3, 0, 0, 0);
                        conversionSuccess = GetCustomOutputRef(outRefCpt, outputRef, conversionSuccess);
                    }
                    else
                    {
                        conversionSuccess = GetOutputRef(outRefCpt, outputRef, conversionSuccess);
                    }

                    if (conversionSuccess)
                    {
                        CMatrixCmd command = new CMatrixCmd { MatrixCmdType = (byte)EMatrixCmdType.OutputRef, OutputRefCpt = outRefCpt };

                        E2RCommon.ThrowNotImplementedException("GetReferenceCommands",
                                                               @"Adding Reference packet: " + ((ERoutableType)(command.OutputRefCpt.InputRoutableType)) +
                                                               @" to " +
                                                               String.Format(@"{0} ", command.OutputRefCpt.OutputRefPropsLocID.IDNode[0].ObjectID) +
                                                               String.Format(@"{0}", command.OutputRefCpt.OutputRefPropsLocID.IDNode[1].ObjectID)
                                                               , LogLevel.Information);

                        commands.Add(command);
                    }
                }
            }

            //check CT_BeamForming Microphone Objects
            if (E2RCommon._CTBeamFormingMicrophones.ContainsKey("live"))
            {
                // CT beamforming arrays use routable type CT_BFMicArray and the
                // Beamforming_CT_Mixer_Input_Connection link type.
                foreach (CTIMP013CT_Beamforming_Mic mic in E2RCommon._CTBeamFormingMicrophones["live"])
                {
                    //ignore crosspoints with no Ebuss destination (bug filter)
                    if (mic.TIMP013CT_Beamforming_MicEBUSS.TIMP013CT_Beamforming_MicEBUSS_EBUSS_CHAN == 0)
                        continue;

                    COutputRefCpt outRefCpt = new COutputRefCpt { Route = true, InputRoutableType = (Int16)ERoutableType.CT_BFMicArray, OutputRefCrosspointType = (UInt16)EOutputRefCrosspointType.NonVolatile };

                    //get input source
                    Tuple<byte, ushort, ushort> inputSource = EPPT2RoomRCommon.GetEPDataFromSystemNumbering((int)EASILinkType.Beamforming_CT_Mixer_Input_Connection, mic.ID);

                    uint modelType = E2RCommon.GetRoomrLogicalChannelFromEPA(inputSource.Item1, (uint)outRefCpt.InputRoutableType, inputSource.Item3, Kernel, VTable);
                    //if invalid, skip
                    if (modelType == UInt32.MaxValue)
                        continue;

                    outRefCpt.InputChannelID = modelType;

                    //get the output Reference
                    Tuple<byte, ushort, ushort> outputRef = GetOutputRefType(mic.TIMP013CT_Beamforming_MicEBUSS.TIMP013CT_Beamforming_MicEBUSS_EBUSS_CHAN);

                    bool conversionSuccess = false;
                    //if the reference is of Custom type
                    if (outputRef.Item2 == (uint)VBoxDeviceType.Doc_Controller)
                    {
                        outRefCpt.OutputRefPropsLocID = E2RCommon.GetRoomrLocationIdFromEPA(VTable, Kernel, false, outputRef.Item1,
                                                                                          outputRef.Item2, outputRef.Item3, 0, 0, 0);
                        conversionSuccess = GetCustomOutputRef(outRefCpt, outputRef, conversionSuccess);
                    }
                    else
                    {
                        conversionSuccess = GetOutputRef(outRefCpt, outputRef, conversionSuccess);
                    }

                    if (conversionSuccess)
                    {
                        CMatrixCmd command = new CMatrixCmd { MatrixCmdType = (byte)EMatrixCmdType.OutputRef, OutputRefCpt = outRefCpt };

                        E2RCommon.ThrowNotImplementedException("GetReferenceCommands",
                                                               @"Adding Reference packet: " + ((ERoutableType)(command.OutputRefCpt.InputRoutableType)) +
                                                               @" to " +
                                                               String.Format(@"{0} ", command.OutputRefCpt.OutputRefPropsLocID.IDNode[0].ObjectID) +
                                                               String.Format(@"{0}", command.OutputRefCpt.OutputRefPropsLocID.IDNode[1].ObjectID)
                                                               , LogLevel.Information);

                        commands.Add(command);
                    }
                }
            }

            //check CT_H_BeamForming Microphone Objects
            if (E2RCommon._CTHBeamFormingMicrophones.ContainsKey("live"))
            {
                // CTH beamforming arrays use routable type CTH_BFMicArray and the link type held
                // in CthBeamformingMixerInputLinkType.
                foreach (CHUD001CTH_Beamforming_Mic mic in E2RCommon._CTHBeamFormingMicrophones["live"])
                {
                    //ignore crosspoints with no Ebuss destination (bug filter)
                    if (mic.HUD001CTH_Beamforming_MicEBUSS.HUD001CTH_Beamforming_MicEBUSS_EBUSS_CHAN == 0)
                        continue;

                    COutputRefCpt outRefCpt = new COutputRefCpt { Route = true, InputRoutableType = (Int16)ERoutableType.CTH_BFMicArray, OutputRefCrosspointType = (UInt16)EOutputRefCrosspointType.NonVolatile };

                    //get input source
                    Tuple<byte, ushort, ushort> inputSource = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(CthBeamformingMixerInputLinkType, mic.ID);
                    uint modelType = E2RCommon.GetRoomrLogicalChannelFromEPA(inputSource.Item1, (uint)outRefCpt.InputRoutableType, inputSource.Item3, Kernel, VTable);
                    //if invalid, skip
                    if (modelType == UInt32.MaxValue)
                        continue;

                    outRefCpt.InputChannelID = modelType;

                    //get the output Reference
                    Tuple<byte, ushort, ushort> outputRef = GetOutputRefType(mic.HUD001CTH_Beamforming_MicEBUSS.HUD001CTH_Beamforming_MicEBUSS_EBUSS_CHAN);

                    bool conversionSuccess = false;
                    //if the reference is of Custom type
                    if (outputRef.Item2 == (uint)VBoxDeviceType.Doc_Controller)
                    {
                        outRefCpt.OutputRefPropsLocID = E2RCommon.GetRoomrLocationIdFromEPA(VTable, Kernel, false, outputRef.Item1,
                                                                                          outputRef.Item2, outputRef.Item3, 0, 0, 0);
                        conversionSuccess = GetCustomOutputRef(outRefCpt, outputRef, conversionSuccess);
                    }
                    else
                    {
                        conversionSuccess = GetOutputRef(outRefCpt, outputRef, conversionSuccess);
                    }

                    if (conversionSuccess)
                    {
                        CMatrixCmd command = new CMatrixCmd { MatrixCmdType = (byte)EMatrixCmdType.OutputRef, OutputRefCpt = outRefCpt };

                        E2RCommon.ThrowNotImplementedException("GetReferenceCommands",
                                                               @"Adding Reference packet: " + ((ERoutableType)(command.OutputRefCpt.InputRoutableType)) +
                                                               @" to " +
                                                               String.Format(@"{0} ", command.OutputRefCpt.OutputRefPropsLocID.IDNode[0].ObjectID) +
                                                               String.Format(@"{0}", command.OutputRefCpt.OutputRefPropsLocID.IDNode[1].ObjectID)
                                                               , LogLevel.Information);

                        commands.Add(command);
                    }
                }
            }


            //check SRMicrophone Objects
            if (E2RCommon._SRMicrophones.ContainsKey("live"))
            {
                // SR microphones use routable type SRMicrophone and SRUnitOutputConnection. Unlike
                // the blocks above, no description is passed before the command is added.
                foreach (CTIMP018SRMicrophone mic in E2RCommon._SRMicrophones["live"])
                {
                    //ignore crosspoints with no Ebuss destination (bug filter)
                    if (mic.TIMP018SRMicrophoneEBUSS.TIMP018SRMicrophoneEBUSS_EBUSS_CHAN == 0)
                        continue;

                    COutputRefCpt outRefCpt = new COutputRefCpt { Route = true, InputRoutableType = (Int16)ERoutableType.SRMicrophone, OutputRefCrosspointType = (UInt16)EOutputRefCrosspointType.NonVolatile };

                    //get input source
                    Tuple<byte, ushort, ushort> inputSource = EPPT2RoomRCommon.GetEPDataFromSystemNumbering((int)EASILinkType.SRUnitOutputConnection, mic.ID);
                    uint modelType = E2RCommon.GetRoomrLogicalChannelFromEPA(inputSource.Item1, (uint)outRefCpt.InputRoutableType, inputSource.Item3, Kernel, VTable);
                    //if invalid, skip
                    if (modelType == UInt32.MaxValue)
                        continue;

                    outRefCpt.InputChannelID = modelType;

                    //get the output Reference
                    Tuple<byte, ushort, ushort> outputRef = GetOutputRefType(mic.TIMP018SRMicrophoneEBUSS.TIMP018SRMicrophoneEBUSS_EBUSS_CHAN);

                    bool conversionSuccess = false;
                    //if the reference is of Custom type
                    if (outputRef.Item2 == (uint)VBoxDeviceType.Doc_Controller)
                    {
                        outRefCpt.OutputRefPropsLocID = E2RCommon.GetRoomrLocationIdFromEPA(VTable, Kernel, false, outputRef.Item1,
                                                                                            outputRef.Item2, outputRef.Item3, 0, 0, 0);
                        conversionSuccess = GetCustomOutputRef(outRefCpt, outputRef, conversionSuccess);
                    }
                    else
                    {
                        conversionSuccess = GetOutputRef(outRefCpt, outputRef, conversionSuccess);
                    }
                    if (conversionSuccess)
                    {
                        CMatrixCmd command = new CMatrixCmd { MatrixCmdType = (byte)EMatrixCmdType.OutputRef, OutputRefCpt = outRefCpt };

                        // Added without a description, so the location here needs no minimum node
                        // count.
                        commands.Add(command);
                    }
                }
            }

            //check HuddleMicrophone Objects
            if (E2RCommon._HuddleMics.ContainsKey("live"))
            {
                // Huddle microphones use routable type HD_Microphone and
                // HuddleUnitOutputConnection, also without a description.
                foreach (CHUD001HMicrophone mic in E2RCommon._HuddleMics["live"])
                {
                    //ignore crosspoints with no Ebuss destination (bug filter)
                    if (mic.HUD001HMicrophoneEBUSS.HUD001HMicrophoneEBUSS_EBUSS_CHAN == 0)
                        continue;

                    COutputRefCpt outRefCpt = new COutputRefCpt { Route = true, InputRoutableType = (Int16)ERoutableType.HD_Microphone, OutputRefCrosspointType = (UInt16)EOutputRefCrosspointType.NonVolatile };

                    //get input source
                    Tuple<byte, ushort, ushort> inputSource = EPPT2RoomRCommon.GetEPDataFromSystemNumbering((int)EASILinkType.HuddleUnitOutputConnection, mic.ID);
                    uint modelType = E2RCommon.GetRoomrLogicalChannelFromEPA(inputSource.Item1, (uint)outRefCpt.InputRoutableType, inputSource.Item3, Kernel, VTable);
                    //if invalid, skip
                    if (modelType == UInt32.MaxValue)
                        continue;

                    outRefCpt.InputChannelID = modelType;

                    //get the output Reference
                    Tuple<byte, ushort, ushort> outputRef = GetOutputRefType(mic.HUD001HMicrophoneEBUSS.HUD001HMicrophoneEBUSS_EBUSS_CHAN);

                    bool conversionSuccess = false;
                    //if the reference is of Custom type
                    if (outputRef.Item2 == (uint)VBoxDeviceType.Doc_Controller)
                    {
                        outRefCpt.OutputRefPropsLocID = E2RCommon.GetRoomrLocationIdFromEPA(VTable, Kernel, false, outputRef.Item1,
                                                                                            outputRef.Item2, outputRef.Item3, 0, 0, 0);
                        conversionSuccess = GetCustomOutputRef(outRefCpt, outputRef, conversionSuccess);
                    }
                    else
                    {
                        conversionSuccess = GetOutputRef(outRefCpt, outputRef, conversionSuccess);
                    }
                    if (conversionSuccess)
                    {
                        CMatrixCmd command = new CMatrixCmd { MatrixCmdType = (byte)EMatrixCmdType.OutputRef, OutputRefCpt = outRefCpt };

                        commands.Add(command);
                    }
                }
                // Set here too, so the flag is raised when either the plain or the huddle
                // collection has a live key, whether or not any command was produced.
                converted |= EConvertTypes.ReferenceCommands;
            }

            // Crosspoints go through the generic path: payload text, then MTX packet, then byte
            // stream, then ConvertFromEpa.
            if (E2RCommon._Crosspoints.ContainsKey("live"))
            {
                foreach (CMTX mtx in E2RCommon._Crosspoints["live"])
                {
                    String cmd = String.Empty;
                    // GetEPACommandPayload writes the payload text into cmd through the ref
                    // parameter.
                    mtx.GetEPACommandPayload(ref cmd);
                    // PacketType 0x04 and Status 1 are the header values used by every packet
                    // built in this file.
                    CommPacketStructure rpc = new CommPacketStructure(E2RCommon, Kernel)
                    {
                        CommandType = (uint)ETIMPPacketType.MTX,
                        PacketType = 0x04,
                        Status = 1,
                        PayloadData = cmd
                    };
                    //obtain a data stream representation of the object
                    byte[] dataStream = rpc.GetDataStream();
                    IRCommand command;
                    bool doesResultInStateChange;
                    // Reassigned for each crosspoint, so the method returns the last crosspoint's
                    // outcome. A crosspoint that fails is left out, and the loop continues.
                    convertStatus = CommandConverter.ConvertFromEpa(VTable, dataStream, out command, out doesResultInStateChange);
                    if (convertStatus)
                    {
                        commands.Add(command);
                    }
                    // Each packet is disposed once its byte stream has been converted, one packet
                    // per crosspoint.
                    rpc.Dispose();
                }
            }


            return convertStatus;
        }

        /// <summary>
        /// Finds the configured output reference whose output channel location equals the location
        /// derived from the tuple's three items. It searches only the first audio configuration of
        /// every subroom of every physical room. On the first match it stores a new CLocationID
        /// built from that reference's LocationID in cpt and leaves all three loops. It returns
        /// found unchanged when nothing matches; the callers here pass false.
        /// </summary>
        private bool GetOutputRef(COutputRefCpt cpt, Tuple<byte, ushort, ushort> output, bool found)
        {
            // The tuple's device, type and channel items plus three zeros define the location that
            // a configured reference must point at.
            CLocationID targetLocationID = E2RCommon.GetRoomrLocationIdFromEPA(VTable, Kernel, false, output.Item1,
                                                                               output.Item2, output.Item3, 0, 0, 0);

            foreach (CPhysicalRoom physRoom in Kernel.PhysicalRooms)
            {
                foreach (CSubroom subroom in physRoom.Subrooms)
                {
                    // Index 0 is cast to CConfig, so each subroom needs at least one audio
                    // configuration of that type.
                    foreach (
                        COutputRefProps outputProps in ((CConfig)subroom.AudioConfigurations[0]).OutputRefPropsArray)
                    {
                        //if location matches
                        if ((outputProps.OutputChannelLocationID).Equals(targetLocationID))
                        {
                            // The command gets the reference's own LocationID, not the output
                            // channel location that was matched.
                            cpt.OutputRefPropsLocID = new CLocationID(outputProps.LocationID);
                            found = true;
                            break;
                        }
                    }
                    // A break at each level carries the match out of all three loops, so the first
                    // match wins.
                    if (found) break;
                }
                if (found) break;
            }
            return found;
        }

        /// <summary>
        /// Matches a custom output reference by two keys. Its ID must equal the tuple's Item3 minus
        /// one, and the model ID looked up from Item1 must equal the ObjectID of its first location
        /// node. For example, Item3 = 4 matches the custom props with ID 3. Like GetOutputRef, it
        /// searches only each subroom's first audio configuration, keeps the first match and
        /// otherwise returns found unchanged.
        /// </summary>
        private bool GetCustomOutputRef(COutputRefCpt cpt, Tuple<byte, ushort, ushort> outputRef, bool found)
        {
            foreach (CPhysicalRoom physRoom in Kernel.PhysicalRooms)
            {
                foreach (CSubroom subroom in physRoom.Subrooms)
                {
                    foreach (COutputRefCustomProps outputProps in ((CConfig)subroom.AudioConfigurations[0]).OutputRefCustomPropsArray)
                    {
                        // Depends only on Item1, so every iteration gets the same model ID.
                        uint modelID = E2RCommon.GetModelIDFromFwDid(outputRef.Item1, Kernel);
                        //if location matches
                        if (outputProps.ID == (outputRef.Item3 - 1) && modelID == outputProps.LocationID.IDNode[0].ObjectID)
                        {
                            // On a match, the location computed by the caller is replaced with the
                            // configured one.
                            cpt.OutputRefPropsLocID = new CLocationID(outputProps.LocationID);
                            found = true;
                            break;
                        }
                    }
                    if (found) break;
                }
                if (found) break;
            }
            return found;
        }

        /// <summary>
        /// Dispatches a room table by its first row. A configuration table goes row by row to
        /// ConvertRoomConfigLine, an active table to ConvertRoomActiveConfigLine, and divider state
        /// or GPIO tables are accepted without producing commands. Both line converters return true
        /// even when conversion fails, so the result is true unless parsing throws. The table needs
        /// at least one non-empty line, because rows[0] is read without a length check.
        /// </summary>
        private bool GetRoomCommands(string roomTable, ref List<IRCommand> commands)
        {
            bool convert = true;
            // Checked on the raw text before splitting, so either name appearing anywhere in the
            // table skips the whole table.
            if (roomTable.Contains("ROOM DIVIDER STATE CONFIGURATION") ||
                    roomTable.Contains("ROOM DIVIDER GPIO ASSIGNMENT CONFIGURATION"))
                return convert;
            // Splitting on both CR and LF with empty entries removed makes CRLF and LF line
            // endings yield the same rows.
            string[] rows = roomTable.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            // ROOM CONFIGURATION ACTIVE TABLE does not contain ROOM CONFIGURATION TABLE as a
            // substring, so at most one of the two branches runs.
            if (rows[0].Contains("ROOM CONFIGURATION TABLE"))
            {
                // Rows 0 and 1 are headers; reading stops at the first row containing END, and
                // later rows are ignored.
                for (int i = 2; i < rows.Length; i++)
                {
                    if (rows[i].Contains("END"))
                    {
                        break;
                    }
                    // Overwritten on each row, so only the last row's result is returned.
                    convert = ConvertRoomConfigLine(rows[i], ref commands);
                }
            }

            if (rows[0].Contains("ROOM CONFIGURATION ACTIVE TABLE"))
            {
                for (int i = 2; i < rows.Length; i++)
                {
                    if (rows[i].Contains("END"))
                    {
                        break;
                    }
                    convert = ConvertRoomActiveConfigLine(rows[i], ref commands);
                }
            }

            return convert;
        }

        /// <summary>
        /// Parses an active-table row of room number, two values and an optional third, fixes the
        /// option to AsciiRoom, and converts it through a packet with CommandType 50. The row needs
        /// at least three non-empty fields or indexing throws. For "2,ON,OFF" it sets RN 2, V1 "ON"
        /// and V2 "OFF", and leaves V3 unset. A failed conversion is passed to
        /// ThrowNotImplementedException with LogLevel.Error and still returns true.
        /// </summary>
        private bool ConvertRoomActiveConfigLine(String row, ref List<IRCommand> commands)
        {
            // Empty fields are removed, so in "2,,X,Y" X becomes V1 and Y becomes V2.
            String[] tokens = row.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            CROOMCmd rCmd = new CROOMCmd();
            rCmd.ROOM.ROOM_RN = MyConvert.ToDecimal(tokens[0]);
            rCmd.ROOM.ROOM_OPT = (int)EEPAMatrix.AsciiRoom;
            rCmd.ROOM.ROOM_V1 = tokens[1];
            // Each value's length goes through AdjustStringLength into its companion length field;
            // every string field in this file is paired this way.
            rCmd.ROOM.ROOM_V1L = E2RCommon.AdjustStringLength(rCmd.ROOM.ROOM_V1.Length);
            rCmd.ROOM.ROOM_V2 = tokens[2];
            rCmd.ROOM.ROOM_V2L = E2RCommon.AdjustStringLength(rCmd.ROOM.ROOM_V2.Length);
            // With only three tokens, V3 and its length keep their defaults.
            if (tokens.Length >= 4)
            {
                rCmd.ROOM.ROOM_V3 = tokens[3];
                rCmd.ROOM.ROOM_V3L = E2RCommon.AdjustStringLength(rCmd.ROOM.ROOM_V3.Length);
            }

            String data = String.Empty;
            rCmd.GetEPACommandPayload(ref data);
            CommPacketStructure rPkt = new CommPacketStructure(E2RCommon, Kernel)
            {
                CommandType = 50,
                PacketType = 0x04,
                Status = 1,
                PayloadData = data
            };
            byte[] rawPacket = rPkt.GetDataStream();
            IRCommand rCommand;
            bool doesResultInStateChange;
            bool convertStatus = CommandConverter.ConvertFromEpa(VTable, rawPacket, out rCommand, out doesResultInStateChange);
            if (convertStatus)
            {
                // Inserted at index 0, ahead of all earlier commands, so rows come out in reverse
                // order: rows A, B, C leave C, B, A at the front of the list.
                commands.Insert(0, rCommand);
            }
            else
            {
                E2RCommon.ThrowNotImplementedException("ConvertRoomActiveConfigLine", @"Could not translate row: " + row, LogLevel.Error);
                // Forced to true so the failed row does not change the caller's result.
                convertStatus = true;
            }
            rPkt.Dispose();
            return convertStatus;
        }
        /// <summary>
        /// Parses a configuration-table row as room number, option and one value. It converts the
        /// row like ConvertRoomActiveConfigLine, except that the option comes from the row. For
        /// "3,1,North" it sets RN 3, OPT 1 and V1 "North". Extra fields are ignored, fewer than
        /// three non-empty fields throw, and a failed conversion returns true without a message.
        /// </summary>
        private bool ConvertRoomConfigLine(String row, ref List<IRCommand> commands)
        {
            String[] tokens = row.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            CROOMCmd rCmd = new CROOMCmd();
            rCmd.ROOM.ROOM_RN = MyConvert.ToDecimal(tokens[0]);
            rCmd.ROOM.ROOM_OPT = MyConvert.ToDecimal(tokens[1]);
            rCmd.ROOM.ROOM_V1 = tokens[2];
            rCmd.ROOM.ROOM_V1L = E2RCommon.AdjustStringLength(rCmd.ROOM.ROOM_V1.Length);
            String data = String.Empty;
            rCmd.GetEPACommandPayload(ref data);
            CommPacketStructure rPkt = new CommPacketStructure(E2RCommon, Kernel)
            {
                CommandType = 50,
                PacketType = 0x04,
                Status = 1,
                PayloadData = data
            };
            byte[] rawPacket = rPkt.GetDataStream();
            IRCommand rCommand;
            bool doesResultInStateChange;
            bool convertStatus = CommandConverter.ConvertFromEpa(VTable, rawPacket, out rCommand, out doesResultInStateChange);
            if (convertStatus)
            {
                // Inserted at the front, like active rows, so later rows precede earlier ones.
                commands.Insert(0, rCommand);
            }
            else
            {
                convertStatus = true;
            }
            rPkt.Dispose();
            return convertStatus;
        }

        /// <summary>
        /// Converts stack rows after the two headers until END, stopping at the first row for which
        /// ConvertStackLine returns false. Commands added by earlier rows stay in the list. It
        /// returns true when there are no data rows.
        /// </summary>
        private bool GetStackCommands(String stackLiveValues, ref List<IRCommand> commands)
        {
            bool convert = true;
            String[] rows = stackLiveValues.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            //first two rows are just headers that can be ignored
            for (int i = 2; i < rows.Length; i++)
            {
                if (rows[i].Contains("END"))
                {
                    break;
                }
                // A false here ends the loop and becomes the method's result.
                convert = ConvertStackLine(rows[i], ref commands);
                if (!convert)
                {
                    break;
                }
            }
            return convert;
        }

        /// <summary>
        /// Builds the VTable device array from a VBox table, one CVTableDevice per data row, and
        /// converts each row together with the header row rows[1]. The count assumes two header
        /// rows and one trailing row: 7 rows give num = 4, read from rows[2] to rows[5]. With fewer
        /// than three rows num is negative, and the allocation throws. Conversion stops at the
        /// first row that returns false or at an earlier END row; slots after that stay null while
        /// Count still reports num.
        /// </summary>
        private bool GetVBoxCommands(String vboxLiveValues, ref CVTableCmd vcmd)
        {
            bool convert = true;
            String[] rows = vboxLiveValues.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            //minus two for first two lines, minus 1 for the last line
            int num = rows.Length - 3;
            // The array and Count are sized once from the row count, before any row is parsed.
            vcmd.VTable = new CVTable { VTableDevice = new CVTableDevice[num], Count = (byte)num };
            // Set to true before any row is parsed and not changed here when a row fails; the
            // return value carries that outcome.
            vcmd.SuccessStatus = true;
            // The loop condition also ends the loop as soon as a row conversion returns false.
            for (int i = 0; i < num && convert; i++)
            {
                if (rows[i + 2].Contains("END"))
                {
                    break;
                }
                if (vcmd.VTable.VTableDevice.Count() < 1)
                {
                    vcmd.VTable.VTableDevice = new CVTableDevice[num];
                }
                else if (vcmd.VTable.VTableDevice.Count() < num)
                {
                    CVTableDevice[] devices = vcmd.VTable.VTableDevice;
                    Array.Resize(ref devices, num);
                    vcmd.VTable.VTableDevice = devices;
                }
                // Each slot is allocated before it is passed by ref, so ConvertVBoxLine fills an
                // existing device.
                if (vcmd.VTable.VTableDevice[i] == null)
                {
                    vcmd.VTable.VTableDevice[i] = new CVTableDevice();
                }
                // rows[1] is handed to every row's conversion along with the data row, which is
                // read at offset i + 2.
                convert = ConvertVBoxLine(rows[1], rows[i + 2], ref vcmd.VTable.VTableDevice[i]);
            }
            return convert;
        }

        /// <summary>
        /// Parses Plink rows after the two headers into CVTablePlink entries, using rows[1] with
        /// each row. The kept entries are attached to every device in vcmd whose Name equals
        /// devName. Parsing stops at END or at the first failed row; entries converted before a
        /// failure are still attached, and false is returned. A matching device gets a new array
        /// even when no entry is kept.
        /// </summary>
        private Boolean GetPlinkEntries(String plinkLiveValues, String devName, ref CVTableCmd vcmd)
        {
            bool convert = true;

            String[] rowValues = plinkLiveValues.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            List<CVTablePlink> rows = new List<CVTablePlink>();

            //first two rows are just headers that can be ignored
            for (int i = 2; i < rowValues.Length && convert; i++)
            {
                if (rowValues[i].Contains("END"))
                {
                    break;
                }

                CVTablePlink cTable = new CVTablePlink();

                // Each entry starts as a fresh CVTablePlink that ConvertPlinkLine fills through
                // the ref parameter.
                convert = ConvertPlinkLine(rowValues[1], rowValues[i], ref cTable);
                if (convert)
                {
                    // Only successful rows are considered, and an entry whose SerialNumber
                    // contains FFFFFFFF is dropped.
                    if (!cTable.SerialNumber.Contains("FFFFFFFF"))
                        rows.Add(cTable);
                }
            }

            // Every device with that name is updated, not only the first. Each gets its own array,
            // and all the arrays hold the same entry objects.
            foreach (CVTableDevice device in vcmd.VTable.VTableDevice)
            {
                if (device.Name == devName)
                {
                    // The message reports the number of kept entries and is passed with
                    // LogLevel.Information.
                    E2RCommon.ThrowNotImplementedException("GetPLinkEntries", String.Format("found {0} PLink Devices/Channels for device {1}", rows.Count, device.Name), LogLevel.Information);
                    // Replaces any earlier Plink array on the device; its length equals the kept
                    // entry count, zero included.
                    device.VTablePlink = new CVTablePlink[rows.Count];
                    for (int i = 0; i < rows.Count; i++)
                    {
                        device.VTablePlink[i] = rows[i];
                    }
                }
            }

            return convert;
        }

        /// <summary>
        /// Converts VoIP rows after the two headers until END, stopping at the first row for which
        /// ConvertVoipLine returns false. Earlier commands stay in the list, and it returns true
        /// when there are no data rows.
        /// </summary>
        private bool GetVoipCommands(String voipLiveValues, ref List<IRCommand> commands)
        {
            bool convert = true;
            String[] rows = voipLiveValues.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            //first two rows are just headers that can be ignored
            for (int i = 2; i < rows.Length; i++)
            {
                if (rows[i].Contains("END"))
                {
                    break;
                }
                convert = ConvertVoipLine(rows[i], ref commands);
                if (!convert)
                {
                    break;
                }
            }
            return convert;
        }

        /// <summary>
        /// Converts a box row of box number, parameter number and parameter value for the device
        /// named devName, through a packet with CommandType 0x0C. The split keeps empty fields, so
        /// positions stay fixed: "1,5," gives BN 1, PN 5 and an empty value. A row with fewer than
        /// three fields throws, and a failed conversion returns true without adding a command.
        /// </summary>
        private bool ConvertBoxLine(string devName, string row, ref List<IRCommand> commands)
        {
            String[] tokens = row.Split(',');
            CBOXCmd rCmd = new CBOXCmd();
            rCmd.BOX.BOX_BXN = devName;
            // The device name is sent with its adjusted length, like the parameter value below.
            rCmd.BOX.BOX_BXNL = E2RCommon.AdjustStringLength(rCmd.BOX.BOX_BXN.Length);
            rCmd.BOX.BOX_BN = MyConvert.ToDecimal(tokens[0]);
            rCmd.BOX.BOX_PN = MyConvert.ToDecimal(tokens[1]);
            rCmd.BOX.BOX_PV = tokens[2];
            rCmd.BOX.BOX_PVL = E2RCommon.AdjustStringLength(rCmd.BOX.BOX_PV.Length);
            String data = String.Empty;
            rCmd.GetEPACommandPayload(ref data);
            CommPacketStructure rPkt = new CommPacketStructure(E2RCommon, Kernel)
            {
                CommandType = 0x0C,
                PacketType = 0x04,
                Status = 1,
                PayloadData = data,
            };
            byte[] rawPacket = rPkt.GetDataStream();
            IRCommand rCommand;
            bool doesResultInStateChange;
            bool convertStatus = CommandConverter.ConvertFromEpa(VTable, rawPacket, out rCommand, out doesResultInStateChange);
            if (convertStatus)
            {
                commands.Add(rCommand);
            }
            else
            {
                convertStatus = true;
            }
            rPkt.Dispose();
            return convertStatus;
        }

        /// <summary>
        /// Builds a CSetValue for a Dante channel code directly, without a packet. The device is
        /// looked up by devName, and input selects the DanteInput or DanteOutput routable type with
        /// its matching data type pair. tokens[0] is the channel number and tokens[1] the code.
        /// When no location is found, nothing is added and true is returned. False is returned only
        /// when reading tokens[1] or turning it into bytes throws.
        /// </summary>
        private bool ConvertDanteLine(string devName, string row, ref List<IRCommand> commands, bool input)
        {
            bool convert = true;
            // Empty fields are kept, so a missing code surfaces as an empty tokens[1] rather than
            // a shifted field.
            string[] tokens = row.Split(',');

            //input
            CSetValue cRoutine = new CSetValue();
            // The device is resolved once and used for whichever direction input selects.
            CTimpDeviceProps vDevice = E2RCommon.GetTimpDeviceFromEPA(VTable, Kernel, devName);
            Tuple<EDataType, EDataType> result;
            bool conversionStatus;

            if (input)
            {
                result = new Tuple<EDataType, EDataType>(DanteInputDataType, DanteInputDataType);
                // tokens[0] is parsed outside the try block below, so a bad channel number throws
                // to the caller instead of returning false.
                cRoutine.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(Kernel, VTable, false, (ushort)ERoutableType.DanteInput,
                                                                          MyConvert.ToUInt16(tokens[0]), 0, 0, vDevice,
                                                                          null, result, out conversionStatus);
            }
            else
            {
                result = new Tuple<EDataType, EDataType>(DanteOutputDataType, DanteOutputDataType);
                cRoutine.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(Kernel, VTable, false, (ushort)ERoutableType.DanteOutput,
                                                                          MyConvert.ToUInt16(tokens[0]), 0, 0, vDevice,
                                                                          null, result, out conversionStatus);
            }

            // A null location means the channel could not be resolved; the row is skipped rather
            // than failed.
            if (cRoutine.LocationID != null)
            {
                // The command's ID is the ObjectID of the last node in the location path.
                cRoutine.ID = cRoutine.LocationID.IDNode[(cRoutine.LocationID.IDNode.Length - 1)].ObjectID;
                cRoutine.PropertyID = (uint)EPropertyID.DanteChannelCode;
                // Property type 0 is also what GetValueArrayFromString uses to encode tokens[1].
                cRoutine.PropertyTypeID = 0;

                try
                {
                    byte[] propArray = E2RCommon.GetValueArrayFromString(tokens[1], cRoutine.PropertyTypeID);
                    cRoutine.ValueArrayLength = (uint)propArray.Length;
                    cRoutine.ValueArray = propArray;
                    // SuccessStatus is set only after the value array and its length are filled.
                    cRoutine.SuccessStatus = true;
                }
                catch
                {
                    // Any exception here, including a missing tokens[1], fails the row with
                    // nothing added.
                    return false;
                }
                commands.Add(cRoutine);
            }
            return convert;
        }

        /// <summary>
        /// Converts a gating-group row through a packet with CommandType 0x33. tokens[0] is not
        /// read; tokens 1 to 4 give the group number, BN, PN and value, and the message is always
        /// empty. For "x,2,1,7,-10" it sets GGN 2, BN 1, PN 7 and value "-10". Empty fields are
        /// kept, fewer than five fields throw, and a failed conversion returns true without adding
        /// a command.
        /// </summary>
        private bool ConvertGatingGroupLine(string row, ref List<IRCommand> commands)
        {
            String[] tokens = row.Split(',');
            CGGMICCmd rCmd = new CGGMICCmd();
            rCmd.GGMIC.GGMIC_GGN = MyConvert.ToDecimal(tokens[1]);
            rCmd.GGMIC.GGMIC_BN = MyConvert.ToDecimal(tokens[2]);
            rCmd.GGMIC.GGMIC_PN = MyConvert.ToDecimal(tokens[3]);
            rCmd.GGMIC.GGMIC_PV = tokens[4];
            rCmd.GGMIC.GGMIC_PVL = E2RCommon.AdjustStringLength(rCmd.GGMIC.GGMIC_PV.Length);
            // The message is empty, so its length field gets AdjustStringLength(0).
            rCmd.GGMIC.GGMIC_MSG = string.Empty;
            rCmd.GGMIC.GGMIC_MSGL = E2RCommon.AdjustStringLength(rCmd.GGMIC.GGMIC_MSG.Length);
            String data = String.Empty;
            rCmd.GetEPACommandPayload(ref data);
            CommPacketStructure rPkt = new CommPacketStructure(E2RCommon, Kernel)
            {
                CommandType = 0x33,
                PacketType = 0x04,
                Status = 1,
                PayloadData = data,
            };
            byte[] rawPacket = rPkt.GetDataStream();
            IRCommand rCommand;
            bool doesResultInStateChange;
            bool convertStatus = CommandConverter.ConvertFromEpa(VTable, rawPacket, out rCommand, out doesResultInStateChange);
            if (convertStatus)
            {
                commands.Add(rCommand);
            }
            else
            {
                // Forced to true, so a row that cannot be converted does not report failure to the
                // caller.
                convertStatus = true;
            }
            rPkt.Dispose();
            return convertStatus;
        }
    }
}
