/*
 * Turns the stored live configuration and text tables into Rmr commands: microphone
 * output-reference crosspoints, matrix crosspoints, room configuration rows, stack, VoIP, VBox,
 * PLink, box, Dante and gating-group rows. For reference routing, each live input with a nonzero
 * EBUSS channel has its logical channel resolved. GetOutputRefType then finds the output-side
 * object carrying that channel, and GetOutputRef or GetCustomOutputRef maps it to an
 * output-reference location in the kernel's physical rooms before a SetCrosspointRef command is
 * emitted. The table converters split text on line breaks, skip the first two rows, stop at a row
 * containing END, and turn each row into an EPA payload. That payload is wrapped in a
 * CommPacketStructure and its bytes go through CommandConverter.ConvertFromEpa. All methods share
 * E2RCommon's collections keyed "live", Kernel and VTable, and GetPlinkEntries expects
 * GetVBoxCommands to have filled vcmd.VTable first.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ZenteZo;

using Rmr = RmrProtocol_V10;

namespace CyviVia
{
    internal partial class RoomRConverter
    {
        /// <summary>
        /// Finds the live output-side object whose reference channel equals eBUSS_CHAN and returns
        /// its system-numbering tuple. Outputs, speakers, huddle outputs and huddle speakers are
        /// searched in that order without checking isFound, so a match in a later category replaces
        /// one from an earlier category. Within one category the first match wins because of the
        /// break. Example: if channel 5 is on both an output and a speaker, the speaker's tuple is
        /// returned.
        /// </summary>
        private Tuple<byte, ushort, ushort> GetOutputRefType(ushort eBUSS_CHAN)
        {
            // Returned unchanged when no category matches; callers pass this all-zero tuple on to
            // the location lookups like any other result.
            Tuple<byte, ushort, ushort> output = new Tuple<byte, ushort, ushort>(0, 0, 0);

            // Only gates the virtual reference search at the end; the four earlier searches run
            // regardless.
            bool isFound = false;

            // look for outputs first

            if (this.E2RCommon._Outputs.ContainsKey("live"))
            {
                foreach (CTIMP013Output_Line op in this.E2RCommon._Outputs["live"])
                {
                    if (op.TIMP013Output_LineEBUSS.EBUSS_REF_CHAN == eBUSS_CHAN)
                    {
                        // Reports the match at DEBUG level through E2RCommon, naming the channel
                        // and the object ID.
                        this.E2RCommon.ThrowNotImplementedException("GetOutputRefType", string.Format("found ref chan {0} on output {1}", eBUSS_CHAN, op.ID), Slf.LogLevel.DEBUG);
                        // Each category passes its own system-numbering category to
                        // GetEPDataFromSystemNumbering: 7 here, then 8, 40, 41 and 16 for
                        // speakers, huddle outputs, huddle speakers and virtual references.
                        output = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(7, op.ID);
                        isFound = true;
                        break;
                    }
                }
            }

            // look for speakers

            if (this.E2RCommon._Speakers.ContainsKey("live"))
            {
                foreach (CTIMP017Speaker sp in this.E2RCommon._Speakers["live"])
                {
                    if (sp.TIMP017SpeakerEBUSS.TIMP017SpeakerEBUSS_EBUSS_REF_CHAN == eBUSS_CHAN)
                    {
                        this.E2RCommon.ThrowNotImplementedException("GetOutputRefType", string.Format("found ref chan {0} on speaker {1}", eBUSS_CHAN, sp.ID), Slf.LogLevel.DEBUG);
                        output = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(8, sp.ID);
                        isFound = true;
                        break;
                    }
                }
            }

            // look for huddle outs

            if (this.E2RCommon._HuddleOuts.ContainsKey("live"))
            {
                foreach (CHUD001HOutput_Line op in this.E2RCommon._HuddleOuts["live"])
                {
                    if (op.HUD001HOutput_LineEBUSS.HUD001HOutput_LineEBUSS_EBUSS_REF_CHAN == eBUSS_CHAN)
                    {
                        this.E2RCommon.ThrowNotImplementedException("GetOutputRefType", string.Format("found ref chan {0} on huddle output {1}", eBUSS_CHAN, op.ID), Slf.LogLevel.DEBUG);
                        output = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(40, op.ID);
                        isFound = true;
                        break;
                    }
                }
            }

            // look for huddle speakers

            if (this.E2RCommon._HuddleSpeakers.ContainsKey("live"))
            {
                foreach (CHUD001HSpeaker op in this.E2RCommon._HuddleSpeakers["live"])
                {
                    if (op.HUD001HSpeakerEBUSS.HUD001HSpeakerEBUSS_EBUSS_REF_CHAN == eBUSS_CHAN)
                    {
                        this.E2RCommon.ThrowNotImplementedException("GetOutputRefType", string.Format("found ref chan {0} on huddle speaker {1}", eBUSS_CHAN, op.ID), Slf.LogLevel.DEBUG);
                        output = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(41, op.ID);
                        isFound = true;
                        break;
                    }
                }
            }

            // look for custom

            if (!isFound && this.E2RCommon._VirtualRefs.ContainsKey("live"))
            {
                // Reached only when none of the four earlier categories produced a match, so
                // virtual references never override an output, speaker or huddle match.
                foreach (CTIMP013Virtual_Reference op in this.E2RCommon._VirtualRefs["live"])
                {
                    if (op.TIMP013Virtual_ReferenceEBUSS.TIMP013Virtual_ReferenceEBUSS_EBUSS_REF_CHAN == eBUSS_CHAN)
                    {
                        this.E2RCommon.ThrowNotImplementedException("GetOutputRefType", string.Format("found ref chan {0} on vref {1}", eBUSS_CHAN, op.ID), Slf.LogLevel.DEBUG);
                        output = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(16, op.ID);
                        isFound = true;
                        break;
                    }
                }
            }

            return output;
        }

        /// <summary>
        /// Emits one SetCrosspointRef command per live microphone, beamforming mic, SR mic and
        /// huddle mic that has a nonzero EBUSS channel and resolvable endpoints, then converts
        /// every live crosspoint entry. An input is skipped silently when its logical channel can't
        /// be resolved or no output reference location is found. The return value comes only from
        /// the crosspoint section: it is true when there are no crosspoints, otherwise the result
        /// of the last ConvertFromEpa call.
        /// </summary>
        private bool GetReferenceCommands(ref List<Rmr.IRCommand> commands, ref EConvertTypes converted)
        {
            bool success = true;

            #region mic crosspoints

            // do we have mics?

            if (this.E2RCommon._Microphones.ContainsKey("live"))
            {
                foreach (CTIMP013Microphone mic in this.E2RCommon._Microphones["live"])
                {
                    // do we have a ref channel?
                    if (mic.TIMP013MicrophoneEBUSS.EBUSS_CHAN != 0)
                    {
                        Rmr.COutputRefCpt cpt = new Rmr.COutputRefCpt();
                        cpt.Route = true;

                        cpt.InputRoutableType = (short)(byte)Rmr.ERoutableType.Microphone;
                        cpt.OutputRefCrosspointType = 1;

                        // Category 1 is passed for microphones; Item1 and Item3 of the tuple feed
                        // the logical-channel lookup together with the routable type just set on
                        // cpt.
                        Tuple<byte, ushort, ushort> input = CyviVia.EPPT2RoomRCommon.GetEPDataFromSystemNumbering(1, mic.ID);

                        uint logicalChan = this.E2RCommon.GetRoomrLogicalChannelFromEPA(input.Item1, (uint)cpt.InputRoutableType, input.Item3, this.Kernel, this.VTable);

                        // uint.MaxValue is the lookup's not-found result, and the microphone is
                        // then dropped without a command.
                        if (logicalChan != uint.MaxValue)
                        {

                            cpt.InputChannelID = logicalChan;

                            // new out ref from ttable

                            Tuple<byte, ushort, ushort> output = GetOutputRefType(mic.TIMP013MicrophoneEBUSS.EBUSS_CHAN);

                            bool found = false;

                            // Item2 carries the routable type of the matched output object. Custom
                            // input references are matched by model and index in
                            // GetCustomOutputRef, and all others by location equality in
                            // GetOutputRef.
                            if (output.Item2 == (byte)Rmr.ERoutableType.CustomInputRef)
                            {

                                // Set before the custom search. GetCustomOutputRef overwrites it
                                // on a match; without a match, found stays false and cpt is
                                // discarded, so this value is never sent on its own.
                                cpt.OutputRefPropsLocID = this.E2RCommon.GetRoomrLocationIdFromEPA(this.VTable, this.Kernel, false, output.Item1, output.Item2, output.Item3);

                                found = GetCustomOutputRef(cpt, output, found);
                            }
                            else
                            {
                                // found is passed in as false and comes back true only when a
                                // matching output reference was written into cpt.
                                found = GetOutputRef(cpt, output, found);
                            }

                            // if we got a good output ref then send the command

                            if (found)
                            {
                                Rmr.CMatrixCmd epaCmd = new Rmr.CMatrixCmd();

                                // The matrix command carries the fully populated crosspoint, with
                                // the input channel and the output reference location both set.
                                epaCmd.MatrixCmdType = (byte)Rmr.CMatrixCmd.CommandTypeEnum.SetCrosspointRef;

                                epaCmd.OutputRefCpt = cpt;

                                // Logs the input routable type and the ObjectIDs of the first two
                                // nodes of the output reference location at DEBUG level.
                                this.E2RCommon.ThrowNotImplementedException("GetReferenceCommands", "Adding Reference packet: " + ((Rmr.ERoutableType)epaCmd.OutputRefCpt.InputRoutableType).ToString() + " to " + String.Format("{0} ", epaCmd.OutputRefCpt.OutputRefPropsLocID.IDNode[0].ObjectID) + String.Format("{0}", epaCmd.OutputRefCpt.OutputRefPropsLocID.IDNode[1].ObjectID), Slf.LogLevel.DEBUG);

                                commands.Add(epaCmd);
                            }
                        }
                    }
                }

                // Set whenever a live microphone list exists, even if no microphone produced a
                // command.
                converted = converted | EConvertTypes.ReferenceCommands;
            }

            #endregion

            #region beamforming

            // Same steps as for microphones, with routable type Beamformer and system-numbering
            // category 13; this section does not touch the converted flags.
            if (this.E2RCommon._BeamFormingMicrophones.ContainsKey("live"))
            {
                foreach (CTIMP013Beamforming_Mic bfMic in this.E2RCommon._BeamFormingMicrophones["live"])
                {
                    if (bfMic.TIMP013Beamforming_MicEBUSS.TIMP013Beamforming_MicEBUSS_EBUSS_CHAN != 0)
                    {
                        Rmr.COutputRefCpt cpt = new Rmr.COutputRefCpt();
                        cpt.Route = true;

                        cpt.InputRoutableType = (short)(byte)Rmr.ERoutableType.Beamformer;
                        cpt.OutputRefCrosspointType = 1;

                        Tuple<byte, ushort, ushort> input = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(13, bfMic.ID);

                        uint logicalChan = this.E2RCommon.GetRoomrLogicalChannelFromEPA(input.Item1, (uint)cpt.InputRoutableType, input.Item3, this.Kernel, this.VTable);

                        if (logicalChan != uint.MaxValue)
                        {

                            cpt.InputChannelID = logicalChan;

                            // new out ref from ttable

                            Tuple<byte, ushort, ushort> output = GetOutputRefType(bfMic.TIMP013Beamforming_MicEBUSS.TIMP013Beamforming_MicEBUSS_EBUSS_CHAN);

                            bool found = false;

                            if (output.Item2 == (byte)Rmr.ERoutableType.CustomInputRef)
                            {

                                cpt.OutputRefPropsLocID = this.E2RCommon.GetRoomrLocationIdFromEPA(this.VTable, this.Kernel, false, output.Item1, output.Item2, output.Item3);

                                found = GetCustomOutputRef(cpt, output, found);
                            }
                            else
                            {
                                found = GetOutputRef(cpt, output, found);
                            }

                            // if we got a good output ref then send the command

                            if (found)
                            {
                                Rmr.CMatrixCmd epaCmd = new Rmr.CMatrixCmd();

                                epaCmd.MatrixCmdType = (byte)Rmr.CMatrixCmd.CommandTypeEnum.SetCrosspointRef;

                                epaCmd.OutputRefCpt = cpt;

                                this.E2RCommon.ThrowNotImplementedException("GetReferenceCommands", "Adding Reference packet: " + ((Rmr.ERoutableType)epaCmd.OutputRefCpt.InputRoutableType).ToString() + " to " + String.Format("{0} ", epaCmd.OutputRefCpt.OutputRefPropsLocID.IDNode[0].ObjectID) + String.Format("{0}", epaCmd.OutputRefCpt.OutputRefPropsLocID.IDNode[1].ObjectID), Slf.LogLevel.DEBUG);

                                commands.Add(epaCmd);
                            }
                        }
                    }
                }
            }

            #endregion

            #region sr mics

            if (this.E2RCommon._SRMicrophones.ContainsKey("live"))
            {
                // Same steps again for SR microphones with category 24, without the debug log and
                // without setting a converted flag.
                foreach (CTIMP018SRMicrophone mic in this.E2RCommon._SRMicrophones["live"])
                {
                    if (mic.TIMP018SRMicrophoneEBUSS.TIMP018SRMicrophoneEBUSS_EBUSS_CHAN != 0)
                    {
                        Rmr.COutputRefCpt cpt = new Rmr.COutputRefCpt();
                        cpt.Route = true;

                        cpt.InputRoutableType = (short)Rmr.ERoutableType.SRMicrophone;
                        cpt.OutputRefCrosspointType = 1;

                        Tuple<byte, ushort, ushort> input = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(24, mic.ID);

                        uint logicalChan = this.E2RCommon.GetRoomrLogicalChannelFromEPA(input.Item1, (uint)cpt.InputRoutableType, input.Item3, this.Kernel, this.VTable);

                        if (logicalChan != uint.MaxValue)
                        {

                            cpt.InputChannelID = logicalChan;

                            // new out ref from ttable

                            Tuple<byte, ushort, ushort> output = GetOutputRefType(mic.TIMP018SRMicrophoneEBUSS.TIMP018SRMicrophoneEBUSS_EBUSS_CHAN);

                            bool found = false;

                            if (output.Item2 == (byte)Rmr.ERoutableType.CustomInputRef)
                            {

                                cpt.OutputRefPropsLocID = this.E2RCommon.GetRoomrLocationIdFromEPA(this.VTable, this.Kernel, false, output.Item1, output.Item2, output.Item3);

                                found = GetCustomOutputRef(cpt, output, found);
                            }
                            else
                            {
                                found = GetOutputRef(cpt, output, found);
                            }

                            // if we got a good output ref then send the command

                            if (found)
                            {
                                Rmr.CMatrixCmd epaCmd = new Rmr.CMatrixCmd();

                                epaCmd.MatrixCmdType = (byte)Rmr.CMatrixCmd.CommandTypeEnum.SetCrosspointRef;

                                epaCmd.OutputRefCpt = cpt;

                                commands.Add(epaCmd);
                            }
                        }
                    }
                }
            }

            #endregion

            #region huddle mics

            if (this.E2RCommon._HuddleMics.ContainsKey("live"))
            {
                // Huddle microphones use routable type HuddleChatMicrophone and category 38, and
                // set the ReferenceCommands flag like ordinary microphones.
                foreach (CHUD001HMicrophone mic in this.E2RCommon._HuddleMics["live"])
                {
                    if (mic.HUD001HMicrophoneEBUSS.HUD001HMicrophoneEBUSS_EBUSS_CHAN != 0)
                    {
                        Rmr.COutputRefCpt cpt = new Rmr.COutputRefCpt();
                        cpt.Route = true;

                        cpt.InputRoutableType = (short)(byte)Rmr.ERoutableType.HuddleChatMicrophone;
                        cpt.OutputRefCrosspointType = 1;

                        Tuple<byte, ushort, ushort> input = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(38, mic.ID);

                        uint logicalChan = this.E2RCommon.GetRoomrLogicalChannelFromEPA(input.Item1, (uint)cpt.InputRoutableType, input.Item3, this.Kernel, this.VTable);

                        if (logicalChan != uint.MaxValue)
                        {

                            cpt.InputChannelID = logicalChan;

                            // new out ref from ttable

                            Tuple<byte, ushort, ushort> output = GetOutputRefType(mic.HUD001HMicrophoneEBUSS.HUD001HMicrophoneEBUSS_EBUSS_CHAN);

                            bool found = false;

                            if (output.Item2 == (byte)Rmr.ERoutableType.CustomInputRef)
                            {

                                cpt.OutputRefPropsLocID = this.E2RCommon.GetRoomrLocationIdFromEPA(this.VTable, this.Kernel, false, output.Item1, output.Item2, output.Item3);

                                found = GetCustomOutputRef(cpt, output, found);
                            }
                            else
                            {
                                found = GetOutputRef(cpt, output, found);
                            }

                            // if we got a good output ref then send the command

                            if (found)
                            {
                                Rmr.CMatrixCmd epaCmd = new Rmr.CMatrixCmd();

                                epaCmd.MatrixCmdType = (byte)Rmr.CMatrixCmd.CommandTypeEnum.SetCrosspointRef;

                                epaCmd.OutputRefCpt = cpt;

                                commands.Add(epaCmd);
                            }
                        }
                    }
                }

                converted = converted | EConvertTypes.ReferenceCommands;
            }

            #endregion

            #region crosspoints (ACPs, ECPs, etc.)

            // Each crosspoint entry supplies its own EPA payload, which is converted through the
            // shared converter; the results are appended after all reference commands.
            if (this.E2RCommon._Crosspoints.ContainsKey("live"))
            {
                foreach (CrosspointEntry mtx in this.E2RCommon._Crosspoints["live"])
                {
                    // Filled by GetEPACommandPayload through the ref parameter.
                    string payload = string.Empty;

                    mtx.GetEPACommandPayload(ref payload);

                    CommPacketStructure packet = new CommPacketStructure(this.E2RCommon, this.Kernel);

                    packet.CommandType = 6;
                    packet.PacketType = 4;
                    packet.Status = 1;
                    packet.PayloadData = payload;

                    // Serialises the header fields and payload into the byte form that
                    // ConvertFromEpa takes.
                    byte[] data = packet.GetDataStream();

                    Rmr.IRCommand rmrCommand;

                    bool msgError;

                    // success is overwritten for every entry, so a failure followed by a success
                    // still returns true. A failed entry adds nothing and the loop carries on;
                    // msgError is not read.
                    success = this.CommandConverter.ConvertFromEpa(this.VTable, data, out rmrCommand, out msgError);

                    if (success)
                    {
                        commands.Add(rmrCommand);
                    }

                    // Disposed per entry, after the byte stream has been converted.
                    packet.Dispose();
                }
            }

            #endregion

            return success;
        }

        /// <summary>
        /// Turns the tuple into a location ID, then scans every subroom of every physical room.
        /// Only the first audio configuration's OutputRefPropsArray is searched, for an entry whose
        /// OutputChannelLocationID equals that ID. The first match stores its LocationID in cpt and
        /// ends all three loops through the found checks. With no match, cpt is untouched and the
        /// incoming found value, false from every caller, is returned.
        /// </summary>
        private bool GetOutputRef(Rmr.COutputRefCpt cpt, Tuple<byte, ushort, ushort> output, bool found)
        {
            Rmr.CLocationID id = this.E2RCommon.GetRoomrLocationIdFromEPA(this.VTable, this.Kernel, false, output.Item1, output.Item2, output.Item3);

            foreach (Rmr.CPhysicalRoom pr in this.Kernel.PhysicalRooms)
            {
                foreach (Rmr.CSubroom sr in pr.Subrooms)
                {
                    foreach (Rmr.COutputRefProps op in sr.AudioConfigurations[0].OutputRefPropsArray)
                    {
                        if (op.OutputChannelLocationID.Equals(id))
                        {
                            cpt.OutputRefPropsLocID = op.LocationID;
                            found = true;
                            break;
                        }
                    }

                    // Propagates the inner break outward so the first match across all rooms is
                    // the one kept.
                    if (found)
                    {
                        break;
                    }
                }

                if (found)
                {
                    break;
                }
            }

            return found;
        }

        /// <summary>
        /// Matches custom output reference props by index and model rather than by location. crp.ID
        /// must equal t2.Item3 minus one, and the first IDNode ObjectID must equal the model ID
        /// looked up from t2.Item1. Example: a tuple with Item3 4 matches the custom props entry
        /// with ID 3 whose first node has that model ID. As in GetOutputRef, only
        /// AudioConfigurations[0] is searched and the first match stops all loops.
        /// </summary>
        private bool GetCustomOutputRef(Rmr.COutputRefCpt cpt, Tuple<byte, ushort, ushort> t2, bool found)
        {
            foreach (Rmr.CPhysicalRoom pr in this.Kernel.PhysicalRooms)
            {
                foreach (Rmr.CSubroom sr in pr.Subrooms)
                {
                    foreach (Rmr.COutputRefCustomProps crp in sr.AudioConfigurations[0].OutputRefCustomPropsArray)
                    {
                        // Depends only on t2.Item1 and Kernel, so the same model ID is produced
                        // for every entry.
                        uint modId = this.E2RCommon.GetModelIDFromFwDid(t2.Item1, this.Kernel);

                        if (crp.ID == (t2.Item3 - 1) && modId == crp.LocationID.IDNode[0].ObjectID)
                        {
                            cpt.OutputRefPropsLocID = crp.LocationID;
                            found = true;
                            break;
                        }
                    }

                    if (found)
                    {
                        break;
                    }
                }

                if (found)
                {
                    break;
                }
            }

            return found;
        }

        /// <summary>
        /// Room divider tables are returned as successful without producing commands. The title in
        /// the first non-empty row picks the converter, and since neither title contains the other,
        /// at most one loop runs. Both line converters turn conversion failures into true, so this
        /// returns true unless an exception is thrown. The input needs at least one non-empty line
        /// or rows[0] throws.
        /// </summary>
        private bool GetRoomCommands(string roomTable, ref List<Rmr.IRCommand> commands)
        {
            bool success = true;

            // skip divider configuration

            if (roomTable.Contains("ROOM DIVIDER STATE CONFIGURATION") || roomTable.Contains("ROOM DIVIDER GPIO ASSIGNMENT CONFIGURATION"))
            {
                return success;
            }

            // Splitting on both characters with RemoveEmptyEntries keeps CRLF endings from
            // producing blank rows, so indexes count only non-empty lines.
            string[] rows = roomTable.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);

            if (rows[0].Contains("ROOM CONFIGURATION TABLE"))
            {
                for (int i = 2; i < rows.Length; i++)
                {
                    // Contains, not equality, so any row with END anywhere in it ends the table.
                    if (rows[i].Contains("END"))
                    {
                        break;
                    }

                    success = this.ConvertRoomConfigLine(rows[i], ref commands);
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

                    success = this.ConvertRoomActiveConfigLine(rows[i], ref commands);
                }
            }

            return success;
        }

        /// <summary>
        /// Columns are room number, V1, V2 and an optional V3, with the option fixed at 7. Empty
        /// fields are removed by the split, so later values shift left, and a row with fewer than
        /// three non-empty fields throws IndexOutOfRangeException. A failed conversion is logged as
        /// WARNING and still reported as success, so one bad row does not stop the table.
        /// </summary>
        private bool ConvertRoomActiveConfigLine(string row, ref List<Rmr.IRCommand> commands)
        {
            bool success;

            string[] cols = row.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            CROOMCmd epaCmd = new CROOMCmd();

            epaCmd.ROOM.ROOM_RN = MyConvert.ToDecimal(cols[0]);
            epaCmd.ROOM.ROOM_OPT = 7;
            epaCmd.ROOM.ROOM_V1 = cols[1];
            // Each value carries a length field computed by AdjustStringLength from the string's
            // length.
            epaCmd.ROOM.ROOM_V1L = this.E2RCommon.AdjustStringLength(epaCmd.ROOM.ROOM_V1.Length);
            epaCmd.ROOM.ROOM_V2 = cols[2];
            epaCmd.ROOM.ROOM_V2L = this.E2RCommon.AdjustStringLength(epaCmd.ROOM.ROOM_V2.Length);

            // V3 and its length stay at their defaults when the row has only three fields.
            if (cols.Length >= 4)
            {
                epaCmd.ROOM.ROOM_V3 = cols[3];
                epaCmd.ROOM.ROOM_V3L = this.E2RCommon.AdjustStringLength(epaCmd.ROOM.ROOM_V3.Length);
            }

            string payload = string.Empty;

            epaCmd.GetEPACommandPayload(ref payload);

            CommPacketStructure packet = new CommPacketStructure(this.E2RCommon, this.Kernel);

            // Same packet header values as ConvertRoomConfigLine, so both room row kinds take the
            // same converter path.
            packet.CommandType = 50;
            packet.PacketType = 4;
            packet.Status = 1;
            packet.PayloadData = payload;

            byte[] data = packet.GetDataStream();

            Rmr.IRCommand rmrCommand;

            bool msgError;

            success = this.CommandConverter.ConvertFromEpa(this.VTable, data, out rmrCommand, out msgError);

            if (success)
            {
                // Inserting at index 0 puts room commands ahead of everything already in the list,
                // in reverse row order: rows A then B give [B, A, earlier commands].
                commands.Insert(0, rmrCommand);
            }
            else
            {
                this.E2RCommon.ThrowNotImplementedException("ConvertRoomActiveConfigLine", "Could not translate row: " + row, Slf.LogLevel.WARNING);
                // Failure is reset to true after logging.
                success = true;
            }

            packet.Dispose();

            return success;
        }

        /// <summary>
        /// Columns are room number, option and one value, so at least three non-empty fields are
        /// needed. Unlike the active table, a failed conversion is neither logged nor added, and
        /// true is still returned.
        /// </summary>
        private bool ConvertRoomConfigLine(string row, ref List<Rmr.IRCommand> commands)
        {
            bool success;

            string[] cols = row.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            CROOMCmd epaCmd = new CROOMCmd();

            epaCmd.ROOM.ROOM_RN = MyConvert.ToDecimal(cols[0]);
            epaCmd.ROOM.ROOM_OPT = MyConvert.ToDecimal(cols[1]);
            epaCmd.ROOM.ROOM_V1 = cols[2];
            epaCmd.ROOM.ROOM_V1L = this.E2RCommon.AdjustStringLength(epaCmd.ROOM.ROOM_V1.Length);

            string payload = string.Empty;

            epaCmd.GetEPACommandPayload(ref payload);

            CommPacketStructure packet = new CommPacketStructure(this.E2RCommon, this.Kernel);

            packet.CommandType = 50;
            packet.PacketType = 4;
            packet.Status = 1;
            packet.PayloadData = payload;

            byte[] data = packet.GetDataStream();

            Rmr.IRCommand rmrCommand;

            bool msgError;

            success = this.CommandConverter.ConvertFromEpa(this.VTable, data, out rmrCommand, out msgError);

            if (success)
            {
                commands.Insert(0, rmrCommand);
            }
            else
            {
                success = true;
            }

            packet.Dispose();

            return success;
        }

        /// <summary>
        /// Converts rows from index 2 until a row containing END. Unlike the room tables, it stops
        /// at the first row ConvertStackLine reports as failed and returns false. Input with fewer
        /// than three non-empty rows returns true with nothing added.
        /// </summary>
        private bool GetStackCommands(string stackLiveValues, ref List<Rmr.IRCommand> commands)
        {
            bool success = true;

            string[] rows = stackLiveValues.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 2; i < rows.Length; i++)
            {
                if (rows[i].Contains("END"))
                {
                    break;
                }

                success = ConvertStackLine(rows[i], ref commands);

                if (!success)
                {
                    break;
                }
            }

            return success;
        }

        /// <summary>
        /// Replaces vcmd.VTable with a new table sized rows.Length minus 3, which counts the first
        /// two rows and one closing row as non-device rows. Example: 6 non-empty rows give 3
        /// devices from rows 2 to 4. Fewer than three rows make the size negative and the array
        /// allocation throws. Count is a byte, so 300 devices store 44. The loop stops at END or
        /// the first failed row, and slots not reached stay null.
        /// </summary>
        private bool GetVBoxCommands(string vboxLiveValues, ref Rmr.CVTableCmd vcmd)
        {
            bool success = true;

            string[] rows = vboxLiveValues.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);

            int sz = rows.Length - 3;

            vcmd.VTable = new Rmr.CVTable();

            vcmd.VTable.VTableDevice = new Rmr.CVTableDevice[sz];
            vcmd.VTable.Count = (byte)sz;

            // Set before any row is converted and not changed by later failures.
            vcmd.SuccessStatus = true;

            for (int i = 0; i < sz && success; i++)
            {

                if (rows[i + 2].Contains("END"))
                {
                    break;
                }

                int length = vcmd.VTable.VTableDevice.Count();

                if (length < 1)
                {
                    vcmd.VTable.VTableDevice = new Rmr.CVTableDevice[sz];
                }
                else if (length < sz) // according to the docs, this should be a no-op, but resize the array just in case.
                {
                    Rmr.CVTableDevice[] devices = vcmd.VTable.VTableDevice;
                    Array.Resize(ref devices, sz);
                    vcmd.VTable.VTableDevice = devices;
                }

                // Array elements start null, so each slot is created before ConvertVBoxLine fills
                // it by reference.
                if (vcmd.VTable.VTableDevice[i] == null)
                {
                    vcmd.VTable.VTableDevice[i] = new Rmr.CVTableDevice();
                }

                // The second row is passed alongside every data row.
                success = ConvertVBoxLine(rows[1], rows[i + 2], ref vcmd.VTable.VTableDevice[i]);
            }

            return success;
        }

        /// <summary>
        /// Converts rows from index 2 until END or the first failure, and leaves out any plink
        /// whose SerialNumber contains "FFFFFFFF". The list is then attached to every device in
        /// vcmd.VTable whose Name equals devName. vcmd.VTable and all its device slots must already
        /// exist, as filled by GetVBoxCommands, because each slot's Name is read.
        /// </summary>
        private bool GetPlinkEntries(string plinkLiveValues, string devName, ref Rmr.CVTableCmd vcmd)
        {
            bool success = true;

            string[] rows = plinkLiveValues.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);

            List<Rmr.CVTablePlink> plinkList = new List<Rmr.CVTablePlink>();

            for (int i = 2; i < rows.Length && success; i++)
            {
                if (rows[i].Contains("END"))
                {
                    break;
                }

                Rmr.CVTablePlink plink = new Rmr.CVTablePlink();

                // A new plink per row keeps the list entries distinct.
                success = ConvertPlinkLine(rows[1], rows[i], ref plink);

                // A failed row is not added and ends the loop, but rows converted before it are
                // still attached.
                if (success && !plink.SerialNumber.Contains("FFFFFFFF"))
                {
                    plinkList.Add(plink);
                }
            }

            foreach (Rmr.CVTableDevice vtDevice in vcmd.VTable.VTableDevice)
            {
                if (vtDevice.Name == devName)
                {
                    this.E2RCommon.ThrowNotImplementedException("GetPLinkEntries", string.Format("found {0} PLink Devices/Channels for device {1}", plinkList.Count, vtDevice.Name), Slf.LogLevel.DEBUG);

                    // resize if necessary
                    vtDevice.VTablePlink = new Rmr.CVTablePlink[plinkList.Count];

                    // Each matching device gets its own new array, replacing any earlier plinks,
                    // filled with the same plink objects; with no rows the array is empty.
                    for (int i = 0; i < plinkList.Count; i++)
                    {
                        vtDevice.VTablePlink[i] = plinkList[i];
                    }
                }
            }

            return success;
        }

        /// <summary>
        /// Same row handling as GetStackCommands: skip two rows, stop at END, and stop with false
        /// on the first failed row.
        /// </summary>
        private bool GetVoipCommands(string voipLiveValues, ref List<Rmr.IRCommand> commands)
        {
            bool success = true;

            string[] rows = voipLiveValues.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 2; i < rows.Length; i++)
            {
                if (rows[i].Contains("END"))
                {
                    break;
                }

                success = ConvertVoipLine(rows[i], ref commands);

                if (!success)
                {
                    break;
                }
            }

            return success;
        }

        /// <summary>
        /// devName becomes the box name and the row supplies BN, PN and PV. The split keeps empty
        /// fields, so "3,7," gives an empty PV, but at least two commas are needed. The converted
        /// command is appended; on failure nothing is added and true is returned.
        /// </summary>
        private bool ConvertBoxLine(string devName, string row, ref List<Rmr.IRCommand> commands)
        {
            bool success;

            string[] cols = row.Split(new char[] { ',' });

            CBOXCmd epaCmd = new CBOXCmd();

            epaCmd.BOX.BOX_BXN = devName;
            epaCmd.BOX.BOX_BXNL = this.E2RCommon.AdjustStringLength(epaCmd.BOX.BOX_BXN.Length);
            epaCmd.BOX.BOX_BN = MyConvert.ToDecimal(cols[0]);
            epaCmd.BOX.BOX_PN = MyConvert.ToDecimal(cols[1]);
            epaCmd.BOX.BOX_PV = cols[2];
            epaCmd.BOX.BOX_PVL = this.E2RCommon.AdjustStringLength(epaCmd.BOX.BOX_PV.Length);

            string payload = string.Empty;

            epaCmd.GetEPACommandPayload(ref payload);

            CommPacketStructure packet = new CommPacketStructure(this.E2RCommon, this.Kernel);

            packet.CommandType = 12;
            packet.PacketType = 4;
            packet.Status = 1;
            packet.PayloadData = payload;

            byte[] data = packet.GetDataStream();

            Rmr.IRCommand rmrCommand;

            bool msgError;

            success = this.CommandConverter.ConvertFromEpa(this.VTable, data, out rmrCommand, out msgError);

            if (success)
            {
                commands.Add(rmrCommand);
            }
            else
            {
                success = true;
            }

            packet.Dispose();

            return success;
        }

        /// <summary>
        /// Cribbed ConvertLine currently (very) similar to ConvertLine with the obvious 
        /// exception of payloads, which Dante does not use.
        /// </summary>
        /// <param name="devName">Device Name</param>
        /// <param name="row">Line from source</param>
        /// <param name="commands">Commands Array to append to</param>
        /// <param name="input">Is This an Input. FALSE==Output</param>
        private bool ConvertDanteLine(string devName, string row, ref List<Rmr.IRCommand> commands, bool input)
        {
            // Stays true when the location can't be resolved (nothing is added) and becomes false
            // only when the value conversion throws.
            bool success = true;

            // Empty fields keep their positions: column 0 is the channel number and column 1 the
            // name to assign.
            string[] cols = row.Split(new char[] { ',' });

            Rmr.CSetValue epaCmd = new Rmr.CSetValue();
            // The device is resolved by name and handed to the location lookup below.
            Rmr.CTimpDeviceProps device = this.E2RCommon.GetTimpDeviceFromEPA(this.VTable, this.Kernel, devName);
            bool total;
            Tuple<Rmr.Constants.EDataType, Rmr.Constants.EDataType> dataTypes;
            // The input flag selects both the Dante object type and the data-type pair used to
            // resolve the location.
            if (input)
            {
                dataTypes = new Tuple<Rmr.Constants.EDataType, Rmr.Constants.EDataType>((Rmr.Constants.EDataType)1073, (Rmr.Constants.EDataType)1073);

                epaCmd.LocationID = this.E2RCommon.GetRoomrLocationIdFromEPA(this.Kernel, this.VTable, false, (byte)EPPT2RoomRCommon.ObjectTypes.OBJECT_DANTE_IN, MyConvert.ToUInt16(cols[0]), 0, 0, device, null, dataTypes, out total);

            }
            else
            {
                dataTypes = new Tuple<Rmr.Constants.EDataType, Rmr.Constants.EDataType>((Rmr.Constants.EDataType)1096, (Rmr.Constants.EDataType)1096);

                epaCmd.LocationID = this.E2RCommon.GetRoomrLocationIdFromEPA(this.Kernel, this.VTable, false, (byte)EPPT2RoomRCommon.ObjectTypes.OBJECT_DANTE_OUT, MyConvert.ToUInt16(cols[0]), 0, 0, device, null, dataTypes, out total);

            }

            // A null location means the channel wasn't resolved, and the row is skipped without
            // error.
            if (epaCmd.LocationID != null)
            {
                // The command ID is the ObjectID of the last node in the location path.
                epaCmd.ID = epaCmd.LocationID.IDNode[epaCmd.LocationID.IDNode.Length - 1].ObjectID;
                epaCmd.PropertyID = 196; //DANTE_USER_ASSIGNED_NAME
                epaCmd.PropertyTypeID = (byte)Rmr.Constants.EDataType.STRING_ID;
                try
                {
                    // Converts the name into bytes for the STRING_ID type; the recorded length
                    // comes from the resulting array.
                    byte[] valArray = this.E2RCommon.GetValueArrayFromString(cols[1], epaCmd.PropertyTypeID);
                    epaCmd.ValueArrayLength = (uint)valArray.Length;

                    epaCmd.ValueArray = valArray;
                    epaCmd.SuccessStatus = true;
                }
                catch (Exception)
                {
                    // Any exception from the conversion ends the row with false and no command
                    // added.
                    success = false;
                    return success;
                }

                commands.Add(epaCmd);
            }

            return success;
        }

        /// <summary>
        /// Column 0 is not read; group number, BN, PN and PV come from columns 1 to 4, so at least
        /// five fields are needed. The message is always empty, with its length computed the same
        /// way as the value's. Command type 51 is used, and a failed conversion is dropped while
        /// true is still returned.
        /// </summary>
        private bool ConvertGatingGroupLine(string row, ref List<Rmr.IRCommand> commands)
        {
            bool success;

            string[] cols = row.Split(new char[] { ',' });

            CGGMICCmd epaCmd = new CGGMICCmd();

            epaCmd.GGMIC.GGMIC_GGN = MyConvert.ToDecimal(cols[1]);
            epaCmd.GGMIC.GGMIC_BN = MyConvert.ToDecimal(cols[2]);
            epaCmd.GGMIC.GGMIC_PN = MyConvert.ToDecimal(cols[3]);
            epaCmd.GGMIC.GGMIC_PV = cols[4];
            epaCmd.GGMIC.GGMIC_PVL = this.E2RCommon.AdjustStringLength(epaCmd.GGMIC.GGMIC_PV.Length);
            epaCmd.GGMIC.GGMIC_MSG = string.Empty;
            epaCmd.GGMIC.GGMIC_MSGL = this.E2RCommon.AdjustStringLength(epaCmd.GGMIC.GGMIC_MSG.Length); ;

            string payload = string.Empty;

            epaCmd.GetEPACommandPayload(ref payload);

            CommPacketStructure packet = new CommPacketStructure(this.E2RCommon, this.Kernel);

            packet.CommandType = 51;
            packet.PacketType = 4;
            packet.Status = 1;
            packet.PayloadData = payload;

            byte[] data = packet.GetDataStream();

            Rmr.IRCommand rmrCommand;

            bool msgError;

            success = this.CommandConverter.ConvertFromEpa(this.VTable, data, out rmrCommand, out msgError);

            if (success)
            {
                commands.Add(rmrCommand);
            }
            else
            {
                success = true;
            }

            packet.Dispose();

            return success;
        }

    }
}
