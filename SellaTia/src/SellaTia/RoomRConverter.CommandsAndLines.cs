/*
 * Converts the text tables of a configuration export into RoomR commands and cached endpoint
 * state. Each table-level method splits its text into lines, skips the title and the line after
 * it, and passes each data row up to the first line containing END to a row converter. Most row
 * converters fill an EPA command object, serialize it inside a CommPacketStructure and hand the
 * stream to CommandConverter.ConvertFromEpa with VTable; the result is appended to the shared
 * commands list, or put at its front for room rows. Some endpoint and crosspoint rows produce no
 * command and instead update lists kept under the "live" key in E2RCommon, through Get/Set pairs
 * that look up and upsert by ID. Beamformer and plink tables fill a CVTableCmd instead of the
 * command list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Slf;
using ZalviVio;
using RmrProtocol_V10;
using static SellaTia.EPAT2RoomR;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace SellaTia
{
    internal partial class RoomRConverter
    {
        /// <summary>
        /// Walks every physical room and subroom in Kernel and checks only the first audio
        /// configuration of each. It looks for an output-reference custom property whose ID matches
        /// the tuple's third value and whose location starts with the model found for the tuple's
        /// first value. On a match it stores that location on cpt and returns true. With no match,
        /// cpt is left unchanged and the incoming found value is returned as it was.
        /// </summary>
        bool GetCustomOutputRef(COutputRefCpt cpt, Tuple<byte, ushort, ushort> outputRef, bool found)
        {
            #region Find Kernel Locations for Helix Stuffs
            foreach (var pr in Kernel.PhysicalRooms)
            {
                foreach (var sr in pr.Subrooms)
                {
                    // Each subroom must have at least one audio configuration, or indexing [0]
                    // throws.
                    foreach (var crt in sr.AudioConfigurations[0].OutputRefCustomPropsArray)
                    {
                        // This lookup only depends on outputRef.Item1, so its result is the same on every
                        // pass of the loop.
                        var modelID = E2RCommon.GetModelIDFromFwDid(outputRef.Item1, Kernel);
                        // The ID comparison is offset by one: outputRef.Item3 = 5 matches the
                        // entry whose ID is 4. The model must also be the ObjectID of the first
                        // node in the entry's location path.
                        if (crt.ID == outputRef.Item3 - 1 && modelID == crt.LocationID.IDNode[0].ObjectID)
                        {
                            cpt.OutputRefPropsLocID = crt.LocationID;
                            found = true;
                            break;
                        }
                    }
                    // These two breaks carry the match out of the nested loops, so the first match
                    // in room, then subroom, order wins.
                    if (found)
                        break;
                }
                if (found)
                    break;
            }
            #endregion
            return found;
        }



        /// <summary>
        /// Handles one whole table text. The title in its first line decides which row converter
        /// runs. Room divider tables are accepted and skipped. Both row converters used here turn a
        /// failed conversion into true, so this method returns true whenever no call throws.
        /// </summary>
        bool GetRoomCommands(string roomTable, ref List<IRCommand> commands, ref EErrorCodes error)
        {
            bool success = true;
            if (roomTable.Contains("ROOM DIVIDER STATE CONFIGURATION") || roomTable.Contains("ROOM DIVIDER GPIO ASSIGNMENT CONFIGURATION"))
            {
                // we do not handle room divider commands through the CommandConverter
                return success;
            }
            // Splitting on both CR and LF with empty entries removed makes CRLF and LF endings
            // give the same lines and drops blank lines, so line[0] is the first non-blank line,
            // the title.
            var line = roomTable.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            if (line[0].Contains("ROOM CONFIGURATION TABLE"))
            {
                for (int i = 2; i < line.Length; i++)
                {
                    // Contains, not equality: any row with END anywhere in it ends the table.
                    if (line[i].Contains("END"))
                        break;
                    // success only keeps the last row's result; nothing here stops the loop early.
                    success = ConvertRoomConfigLine(line[i], ref commands, ref error);
                }
            }

            // This test runs even after the first block. "ROOM CONFIGURATION ACTIVE TABLE" does
            // not contain "ROOM CONFIGURATION TABLE", so at most one of the two loops runs for a
            // table.
            if (line[0].Contains("ROOM CONFIGURATION ACTIVE TABLE"))
            {
                for (int i = 2; i < line.Length; i++)
                {
                    if (line[i].Contains("END"))
                        break;
                    success = ConvertRoomActiveConfigLine(line[i], ref commands, ref error);
                }
            }


            return success;
        }

        /// <summary>
        /// Converts one active-configuration row into a ROOM command with option 7. Column 0 gives
        /// the room number, columns 1 and 2 the first two values, and an optional column 3 the
        /// third value.
        /// </summary>
        bool ConvertRoomActiveConfigLine(string row, ref List<IRCommand> commands, ref EErrorCodes error)
        {
            bool success = true;
            // RemoveEmptyEntries drops empty fields, so the later fields move left. For example,
            // "3,,a,b" splits to ["3","a","b"], which puts a in ROOM_V1 and leaves no third value.
            // The row needs at least three non-empty fields, or column[2] throws.
            var column = row.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            var roomCmd = new CROOMCmd();
            roomCmd.ROOM.ROOM_RN = MyConvert.ToDecimal(column[0]);
            roomCmd.ROOM.ROOM_OPT = 7;
            roomCmd.ROOM.ROOM_V1 = column[1];
            // Each length field is computed from its string's length through AdjustStringLength,
            // so the string must be set first.
            roomCmd.ROOM.ROOM_V1L = E2RCommon.AdjustStringLength(roomCmd.ROOM.ROOM_V1.Length);
            roomCmd.ROOM.ROOM_V2 = column[2];
            roomCmd.ROOM.ROOM_V2L = E2RCommon.AdjustStringLength(roomCmd.ROOM.ROOM_V2.Length);
            if (column.Length >= 4)
            {
                roomCmd.ROOM.ROOM_V3 = column[3];
                roomCmd.ROOM.ROOM_V3L = E2RCommon.AdjustStringLength(roomCmd.ROOM.ROOM_V3.Length);
            }
            string str = string.Empty;
            // The command's payload is serialized into str and wrapped with the header values
            // below. GetDataStream gives the form that ConvertFromEpa reads.
            roomCmd.GetEPACommandPayload(ref str);
            var data = new CommPacketStructure(E2RCommon, Kernel)
            {
                CommandType = 0x32,
                PacketType = 4,
                Status = 1,
                PayloadData = str,
            }.GetDataStream();
            IRCommand cmd;
            bool auto;
            // The auto output is not used by this method.
            success = CommandConverter.ConvertFromEpa(VTable, data, out cmd, out auto);
            // Every row is put at index 0, so rows land in reverse order. Rows A then B leave the
            // list as [B, A, …commands already present].
            if (success)
            {
                commands.Insert(0, cmd);//Make sure the room active config is inserted first from the config file otherwise the room will wait
                                        // until activation is requested before doing any of the preceeding room config stuff.
            }
            else
                success = true;
            return success;
        }

        /// <summary>
        /// Same path as ConvertRoomActiveConfigLine, but the option comes from column 1 and there
        /// is only one value, from column 2. Empty fields are dropped here too, which shifts the
        /// columns.
        /// </summary>
        bool ConvertRoomConfigLine(string row, ref List<IRCommand> commands, ref EErrorCodes error)
        {
            bool success = true;
            var column = row.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            var roomCmd = new CROOMCmd();
            roomCmd.ROOM.ROOM_RN = MyConvert.ToDecimal(column[0]);
            roomCmd.ROOM.ROOM_OPT = MyConvert.ToDecimal(column[1]);
            roomCmd.ROOM.ROOM_V1 = column[2];
            roomCmd.ROOM.ROOM_V1L = E2RCommon.AdjustStringLength(roomCmd.ROOM.ROOM_V1.Length);
            string str = string.Empty;
            roomCmd.GetEPACommandPayload(ref str);
            var data = new CommPacketStructure(E2RCommon, Kernel)
            {
                CommandType = 0x32,
                PacketType = 4,
                Status = 1,
                PayloadData = str,
            }.GetDataStream();
            IRCommand cmd;
            bool auto;
            success = CommandConverter.ConvertFromEpa(VTable, data, out cmd, out auto);
            // Active and plain configuration rows share front insertion, so whichever table is
            // converted later ends up ahead of the other in commands.
            if (success)
            {
                commands.Insert(0, cmd);//Make sure the room config stuff gets inserted to the front as the room always likes to see room soft reset first...
            }
            else
                success = true;
            return success;
        }

        /// <summary>
        /// Converts stack rows in order and stops at the first row ConvertStackLine reports as
        /// failed. Commands added by earlier rows stay in the list.
        /// </summary>
        bool GetStackCommands(string stackLiveValues, ref List<IRCommand> commands, ref EErrorCodes error)
        {
            bool success = true;
            var line = stackLiveValues.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 2; i < line.Length; i++)
            {
                if (line[i].Contains("END"))
                    break;
                success = ConvertStackLine(line[i], ref commands, ref error);
                if (!success)
                    break;
            }
            return success;
        }

        bool GetVBoxCommands(string vboxLiveValues, ref EErrorCodes error, ref CVTableCmd vcmd)
        {
            bool success = true;
            var line = vboxLiveValues.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            // Worked example: 7 non-empty lines give numBfs = 4, and the rows are read from
            // indexes 2 through 5.
            var numBfs = line.Length - 3; //-1 for the label line, -2 for "END" and "PLINK Table:"
            // The table is only created when it is absent. An existing table keeps its array and
            // Count, even if they were sized for a different row count.
            if (vcmd.VTable == null)
            {
                vcmd.VTable = new CVTable();

                vcmd.VTable.VTableDevice = new CVTableDevice[numBfs];
                // The byte cast keeps the low eight bits, so 300 rows would record a Count of 44.
                vcmd.VTable.Count = (byte)numBfs;
            }

            // This is set before the loop, so a table with no rows still reports success on vcmd.
            vcmd.SuccessStatus = true; //always set success, until proven otherwise.  Mainly done incase a beamformer has no plink entries

            // The loop ends at numBfs rows, at an END line, or after the first row that fails to
            // convert.
            for (int i = 0; i < numBfs && success; i++)
            {
                if (line[i + 2].Contains("END"))
                    break;
                // An existing but empty array is replaced by one sized for this table.
                if (vcmd.VTable.VTableDevice.Count() < 1)
                    vcmd.VTable.VTableDevice = new CVTableDevice[numBfs];

                // Missing entries are created on demand, so a preallocated array with empty slots
                // still works.
                if (vcmd.VTable.VTableDevice[i] == null)
                    vcmd.VTable.VTableDevice[i] = new CVTableDevice();

                // Passing the array element by ref lets the callee assign the slot itself as well
                // as change the object in it.
                success = ConvertVBoxLine(line[1], line[i + 2], ref vcmd.VTable.VTableDevice[i], ref error);
            }
            return success;
        }

        bool GetPlinkEntries(string plinkLiveValues, string devName, ref CVTableCmd vcmd, ref EErrorCodes error)
        {
            bool success = true;
            var line = plinkLiveValues.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            var plinks = new List<CVTablePlink>();
            for (int i = 2; i < line.Length && success; i++)
            {
                if (line[i].Contains("END"))
                    break;
                var plink = new CVTablePlink();
                success = ConvertPlinkLine(devName, line[1], line[i], ref plink, ref error);

                // This check runs even on a row whose conversion just failed; the loop then stops
                // because success is false. Entries whose serial number contains "FFFFFFFF" are
                // not kept.
                if (!plink.SerialNumber.Contains("FFFFFFFF"))
                    plinks.Add(plink);
            }

            foreach (var dev in vcmd.VTable.VTableDevice)
            {
                if (dev.Name == devName)
                {
                    // Each matching device gets a new array sized to the kept entries, which
                    // replaces any plinks it had. Devices that share the name also share the same
                    // plink objects.
                    dev.VTablePlink = new CVTablePlink[plinks.Count];
                    for (int i = 0; i < plinks.Count; i++)
                        dev.VTablePlink[i] = plinks[i];
                }
            }

            var log = LoggerService.GetLogger();
            // Select is lazy and runs when Sum is called. The logged number is the total count of
            // plink entries across all devices, not only devName's. Every device must have a
            // non-null VTablePlink by then, or Count() throws.
            var plinkAmounts = vcmd.VTable.VTableDevice.Select(vtDevice => vtDevice.VTablePlink.Count());
            log.Debug("[{0}][GetPLinkEntries] found {1} Beam Formers", GetType().Namespace, plinkAmounts.Sum());
            return success;
        }

        /// <summary>
        /// Converts VoIP rows in order and stops at the first row ConvertVoipLine reports as
        /// failed. Commands from earlier rows remain in the list.
        /// </summary>
        bool GetVoipCommands(string voipLiveValues, ref List<IRCommand> commands, ref EErrorCodes error)
        {
            bool success = true;
            var line = voipLiveValues.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            var voipSettings = new CVoipSettings();
            for (int i = 2; i < line.Length; i++)
            {
                if (line[i].Contains("END"))
                    break;
                success = ConvertVoipLine(line[i], ref commands, ref error);
                if (!success)
                    break;
            }
            return success;
        }

        /// <summary>
        /// Builds one BOX command from the device name and a row. Column 0 is the box number,
        /// column 1 the parameter number and column 2 the parameter value.
        /// </summary>
        bool ConvertBoxLine(string devName, string row, ref List<IRCommand> commands, ref EErrorCodes error)
        {
            bool success = true;
            // Empty fields are kept here, so positions never shift. For example, "1,2," yields an
            // empty value whose length field is derived from 0.
            var column = row.Split(new char[] { ',' });
            var boxCmd = new CBOXCmd();
            boxCmd.BOX.BOX_BXN = devName;
            boxCmd.BOX.BOX_BXNL = E2RCommon.AdjustStringLength(boxCmd.BOX.BOX_BXN.Length);
            boxCmd.BOX.BOX_BN = MyConvert.ToDecimal(column[0]);
            boxCmd.BOX.BOX_PN = MyConvert.ToDecimal(column[1]);
            boxCmd.BOX.BOX_PV = column[2];
            boxCmd.BOX.BOX_PVL = E2RCommon.AdjustStringLength(boxCmd.BOX.BOX_PV.Length);
            string str = string.Empty;
            boxCmd.GetEPACommandPayload(ref str);
            var data = new CommPacketStructure(E2RCommon, Kernel)
            {
                CommandType = 12,
                PacketType = 4,
                Status = 1,
                PayloadData = str,
            }.GetDataStream();
            IRCommand cmd;
            bool auto;
            success = CommandConverter.ConvertFromEpa(VTable, data, out cmd, out auto);
            // Box commands are appended in row order, unlike room rows. A rejected row is skipped
            // while success stays true.
            if (success)
                commands.Add(cmd);
            else
                success = true;
            return success;
        }

        /// <summary>
        /// Builds a set-value command for one audio-network channel. input picks the bool data-type
        /// pair and selector 25; otherwise the int pair and selector 26 are used. Column 0 is the
        /// channel index and column 1 the value.
        /// </summary>
        bool ConvertDanteLine(string devName, string row, ref List<IRCommand> commands, ref EErrorCodes error, bool input)
        {
            bool success = true;
            var column = row.Split(new char[] { ',' });
            var setValue = new CSetValue();
            #region Convert EPA to RoomR Location
            CTimpDeviceProps dev = E2RCommon.GetDeviceFromEPA(VTable, Kernel, devName);
            Tuple<EDataType, EDataType> dataTypes;
            bool found;
            if (input)
            {
                dataTypes = new Tuple<EDataType, EDataType>(EDataType.HL_BOOL, EDataType.HL_BOOL);
                setValue.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(Kernel, VTable, false, 25, MyConvert.ToUInt16(column[0]), 0, 0, dev, dataTypes, out found);
            }
            else
            {
                dataTypes = new Tuple<EDataType, EDataType>(EDataType.HL_INT, EDataType.HL_INT);
                setValue.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(Kernel, VTable, false, 26, MyConvert.ToUInt16(column[0]), 0, 0, dev, dataTypes, out found);
            }
            // If no location is found, the row is skipped without a command and the method still
            // returns true.
            if (setValue.LocationID != null)
            {
                // The command's ID is the ObjectID of the last node in the location path.
                setValue.ID = setValue.LocationID.IDNode[setValue.LocationID.IDNode.Length - 1].ObjectID;
                setValue.PropertyID = 196;
                setValue.PropertyTypeID = (byte)0;
                try
                {
                    // The value is parsed with property type 0. A parse exception makes the method
                    // return false, its only false result, and then nothing is added.
                    var arr = E2RCommon.GetValueArrayFromString(column[1], setValue.PropertyTypeID);
                    setValue.ValueArrayLength = (uint)arr.Length;
                    setValue.ValueArray = arr;
                    setValue.SuccessStatus = true;
                }
                catch
                {
                    return false;
                }
                commands.Add(setValue);
            }
            #endregion
            return success;
        }

        /// <summary>
        /// Turns one network row, paired with its header line, into one set-value command for each
        /// value column, all addressed to the device's serial number. Header field i names row
        /// field i, so the header must have at least as many fields as the row.
        /// </summary>
        bool ConvertNetworkLine(string devName, string header, string row, ref List<IRCommand> commands, ref EErrorCodes error)
        {
            bool success = true;
            // Everything below runs only when this call returns.
            E2RCommon.ThrowNotImplementedException("ConvertNetworkLine", string.Format("Converting line {0}, {1}", devName, row), LogLevel.Debug);
            var headers = header.Split(new char[] { ',' });
            var column = row.Split(new char[] { ',' });
            CTimpDeviceProps dev = E2RCommon.GetDeviceFromEPA(VTable, Kernel, devName);
            CEthernetValues networkPort = null;
            ushort idx = 0;
            var network = column[0];
            // Column 0 picks the device's port entry and property index: ETHERNET uses slot 3 with
            // index 0, VOIP slot 5 with index 1, USB slot 4 with index 2, and VLAN slot 1 of
            // VoipVlan with index 0. The row must name one of these four; otherwise networkPort
            // stays null and the first value column throws.
            switch (network)
            {
                case "ETHERNET":
                    networkPort = dev.EthernetValues[3];
                    break;
                case "VOIP":
                    networkPort = dev.EthernetValues[5];
                    idx = 1;
                    break;
                case "USB":
                    networkPort = dev.EthernetValues[4];
                    idx = 2;
                    break;
                case "VLAN":
                    networkPort = dev.VoipVlan.EthernetValues[1];
                    break;
            }

            // Column 0 has already been used for the port, so the values start at 1.
            for (int i = 1; i < column.Length; i++)
            {
                var setValue = new CSetValue();
                setValue.SerialNumber = dev.SerialNumber;
                setValue.LocationID = networkPort.LocationID;
                setValue.PropertyIndex = idx;
                var ty = headers[i];
                // A header name not listed leaves PropertyID at the value the CSetValue
                // constructor gives it, and the column is still converted and added.
                switch (ty)
                {
                    case "LINK_STATUS":
                        setValue.PropertyID = 186;
                        break;
                    case "MAC":
                        setValue.PropertyID = 118;
                        break;
                    case "IP":
                        setValue.PropertyID = 36;
                        break;
                    case "SUBNET_MASK":
                        setValue.PropertyID = 65581;
                        break;
                    case "GATEWAY_IP":
                        setValue.PropertyID = 65580;
                        break;
                    case "DNS_IP":
                        setValue.PropertyID = 65578;
                        break;
                    case "ALT_DNS_IP":
                        setValue.PropertyID = 65579;
                        break;
                }
                // The type ID is derived from the property ID, so each column is parsed as its
                // property requires.
                setValue.PropertyTypeID = E2RCommon.GetPropertyTypeIdFromPropertyId(setValue.PropertyID);
                try
                {
                    var arr = E2RCommon.GetValueArrayFromString(column[i], setValue.PropertyTypeID);
                    setValue.ValueArrayLength = (uint)arr.Length;
                    setValue.ValueArray = arr;
                }
                catch
                {
                    // On a parse failure the method returns false, but set-values already added
                    // for earlier columns of the same row stay in commands.
                    return false;
                }
                commands.Add(setValue);
            }

            return success;
        }

        /// <summary>
        /// Reads an endpoint row: type in column 0, number in 1, block in 2, parameter in 3 and
        /// value in 4. Six type and block combinations produce no command and instead update the
        /// cached endpoint with that number through its Get/Set pair. All other rows are sent as a
        /// command.
        /// </summary>
        bool ConvertEPLine(string row, ref List<IRCommand> commands, ref EErrorCodes error)
        {
            bool success = true;
            var column = row.Split(new char[] { ',' });
            var epCmd = new CEPCmd();
            epCmd.EP.EP_EPT = MyConvert.ToDecimal(column[0]);
            epCmd.EP.EP_EPN = MyConvert.ToDecimal(column[1]);
            epCmd.EP.EP_BN = MyConvert.ToDecimal(column[2]);
            epCmd.EP.EP_PN = MyConvert.ToDecimal(column[3]);
            epCmd.EP.EP_PV = column[4];
            epCmd.EP.EP_PVL = E2RCommon.AdjustStringLength(epCmd.EP.EP_PV.Length);
            // Worked example: the row "16,4,2,1,9" stores virtual reference 4 with MIRROR_OUTPUT =
            // 9.
            if (epCmd.EP.EP_EPT == 16)
            {
                //virtual references
                var vref = GetVirtualReference(epCmd.EP.EP_EPN);
                vref.ID = MyConvert.ToUInt32(epCmd.EP.EP_EPN);
                // A block and parameter pair that is not listed still reaches SetVirtualReference,
                // so the reference is cached with only its ID set.
                switch (MyConvert.ToUInt32(epCmd.EP.EP_BN))
                {
                    case 2:
                        switch (MyConvert.ToUInt16(epCmd.EP.EP_PN))
                        {
                            case 1:
                                vref.TIMP013Virtual_ReferenceMIRROR.MIRROR_OUTPUT = MyConvert.ToUInt16(epCmd.EP.EP_PV);
                                break;
                            case 2:
                                vref.TIMP013Virtual_ReferenceMIRROR.MIRROR_SPEAKER = MyConvert.ToUInt16(epCmd.EP.EP_PV);
                                break;
                        }
                        break;
                    case 3:
                        switch (MyConvert.ToUInt16(epCmd.EP.EP_PN))
                        {
                            case 2:
                                vref.TIMP013Virtual_ReferenceEBUSS.TIMP013Virtual_ReferenceEBUSS_EBUSS_REF_CHAN = MyConvert.ToUInt16(epCmd.EP.EP_PV);
                                break;
                        }
                        break;
                }
                SetVirtualReference(vref);
            }
            else if ((epCmd.EP.EP_EPT == 1) && (epCmd.EP.EP_BN == 11))
            {
                // Worked example: "1,2,11,0,5" sets EBUSS_CHAN = 5 on microphone 2. The parameter
                // column is not read in this branch or in the four that follow.
                var mic = GetMicrophone(epCmd.EP.EP_EPN);
                mic.ID = MyConvert.ToUInt32(epCmd.EP.EP_EPN);
                mic.TIMP013MicrophoneEBUSS.EBUSS_CHAN = MyConvert.ToUInt16(epCmd.EP.EP_PV);
                SetMicrophone(mic);
            }
            else if ((epCmd.EP.EP_EPT == 24) && (epCmd.EP.EP_BN == 11))
            {// TIMP018 SRMicrophone
                var mic = GetSRMicrophone(epCmd.EP.EP_EPN);
                mic.ID = MyConvert.ToUInt32(epCmd.EP.EP_EPN);
                mic.TIMP018SRMicrophoneEBUSS.TIMP018SRMicrophoneEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(epCmd.EP.EP_PV);
                SetSRMicrophone(mic);
            }
            else if ((epCmd.EP.EP_EPT == 13) && (epCmd.EP.EP_BN == 15))
            {// TIMP013_BEAMFORMING_MIC
                var bfMic = GetBFMicrophone(epCmd.EP.EP_EPN);
                bfMic.ID = MyConvert.ToUInt32(epCmd.EP.EP_EPN);
                bfMic.TIMP013Beamforming_MicEBUSS.TIMP013Beamforming_MicEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(epCmd.EP.EP_PV);
                SetBFMicrophone(bfMic);
            }
            else if ((epCmd.EP.EP_EPT == 7) && (epCmd.EP.EP_BN == 10))
            {
                // Same pattern as the microphone branches, but the value becomes the output's
                // reference channel instead of a channel.
                var output = GetOutput(epCmd.EP.EP_EPN);
                output.ID = MyConvert.ToUInt32(epCmd.EP.EP_EPN);
                output.TIMP013Output_LineEBUSS.EBUSS_REF_CHAN = MyConvert.ToUInt16(epCmd.EP.EP_PV);
                SetOutput(output);
            }
            else if ((epCmd.EP.EP_EPT == 8) && (epCmd.EP.EP_BN == 10))
            {
                var speaker = GetSpeaker(epCmd.EP.EP_EPN);
                speaker.ID = MyConvert.ToUInt32(epCmd.EP.EP_EPN);
                speaker.TIMP017SpeakerEBUSS.TIMP017SpeakerEBUSS_EBUSS_REF_CHAN = MyConvert.ToUInt16(epCmd.EP.EP_PV);
                SetSpeaker(speaker);
            }
            else
            {
                // Every other type and block pair is sent with command type 0x01 and appended in
                // row order. A rejected row is skipped while success stays true.
                string str = string.Empty;
                epCmd.GetEPACommandPayload(ref str);
                var data = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = 0x01,
                    PacketType = 4,
                    Status = 1,
                    PayloadData = str,
                }.GetDataStream();
                IRCommand cmd;
                bool auto;
                success = CommandConverter.ConvertFromEpa(VTable, data, out cmd, out auto);
                if (success)
                    commands.Add(cmd);
                else
                    success = true;
            }
            return success;
        }

        /// <summary>
        /// Searches the "live" speaker list for an ID equal to the decimal endpoint number. It
        /// returns the list's own instance when one is found, so field changes already show in the
        /// cache. Otherwise it returns a fresh object with no ID, which only gets into the cache
        /// once SetSpeaker adds it.
        /// </summary>
        CTIMP017Speaker GetSpeaker(decimal eP_EPN)
        {
            CTIMP017Speaker speaker = null;
            if (E2RCommon._Speakers.ContainsKey("live"))
            {
                foreach (var sp in E2RCommon._Speakers["live"])
                {
                    if (sp.ID == eP_EPN)
                    {
                        speaker = sp;
                        break;
                    }
                }
            }
            if (speaker == null)
                speaker = new CTIMP017Speaker();
            return speaker;
        }

        /// <summary>
        /// Inserts or replaces by ID. The first entry with the same ID is replaced; otherwise the
        /// speaker is appended, and the "live" list is created if the key is missing. Example: with
        /// [ID 1, ID 3], setting ID 3 replaces the second entry and setting ID 5 appends. An
        /// instance taken from GetSpeaker just overwrites itself.
        /// </summary>
        void SetSpeaker(CTIMP017Speaker speaker)
        {
            if (E2RCommon._Speakers.ContainsKey("live"))
            {
                bool found = false;
                for (int i = 0; i < E2RCommon._Speakers["live"].Count; i++)
                {
                    if (E2RCommon._Speakers["live"][i].ID == speaker.ID)
                    {
                        found = true;
                        E2RCommon._Speakers["live"][i] = speaker;
                        break;
                    }
                }
                if (!found)
                {
                    E2RCommon._Speakers["live"].Add(speaker);
                }
            }
            else
            {
                E2RCommon._Speakers.Add("live", new List<CTIMP017Speaker>{speaker});
            }
        }

        /// <summary>
        /// Same lookup as GetSpeaker, over the beamforming microphone list under "live".
        /// </summary>
        CTIMP013Beamforming_Mic GetBFMicrophone(decimal eP_EPN)
        {
            CTIMP013Beamforming_Mic breenie = null;
            if (E2RCommon._BeamFormingMicrophones.ContainsKey("live"))
            {
                foreach (var bfMic in E2RCommon._BeamFormingMicrophones["live"])
                {
                    if (bfMic.ID == eP_EPN)
                    {
                        breenie = bfMic;
                        break;
                    }
                }
            }
            if (breenie == null)
                breenie = new CTIMP013Beamforming_Mic();
            return breenie;
        }

        /// <summary>
        /// Same insert-or-replace by ID as SetSpeaker, over the beamforming microphone list under
        /// "live".
        /// </summary>
        void SetBFMicrophone(CTIMP013Beamforming_Mic breenie)
        {
            if (E2RCommon._BeamFormingMicrophones.ContainsKey("live"))
            {
                bool found = false;
                for (int i = 0; i < E2RCommon._BeamFormingMicrophones["live"].Count; i++)
                {
                    if (E2RCommon._BeamFormingMicrophones["live"][i].ID == breenie.ID)
                    {
                        found = true;
                        E2RCommon._BeamFormingMicrophones["live"][i] = breenie;
                        break;
                    }
                }
                if (!found)
                {
                    E2RCommon._BeamFormingMicrophones["live"].Add(breenie);
                }
            }
            else
            {
                E2RCommon._BeamFormingMicrophones.Add("live", new List<CTIMP013Beamforming_Mic> { breenie });
            }
        }

        /// <summary>
        /// Same lookup as GetSpeaker, over the microphone list under "live".
        /// </summary>
        CTIMP013Microphone GetMicrophone(decimal eP_EPN)
        {
            CTIMP013Microphone mic = null;
            if (E2RCommon._Microphones.ContainsKey("live"))
            {
                foreach (var m in E2RCommon._Microphones["live"])
                {
                    if (m.ID == eP_EPN)
                    {
                        mic = m;
                        break;
                    }
                }
            }
            if (mic == null)
                mic = new CTIMP013Microphone();
            return mic;
        }

        /// <summary>
        /// Same insert-or-replace by ID as SetSpeaker, over the microphone list under "live".
        /// </summary>
        void SetMicrophone(CTIMP013Microphone mic)
        {
            if (E2RCommon._Microphones.ContainsKey("live"))
            {
                bool found = false;
                for (int i = 0; i < E2RCommon._Microphones["live"].Count; i++)
                {
                    if (E2RCommon._Microphones["live"][i].ID == mic.ID)
                    {
                        found = true;
                        E2RCommon._Microphones["live"][i] = mic;
                        break;
                    }
                }
                if (!found)
                {
                    E2RCommon._Microphones["live"].Add(mic);
                }
            }
            else
            {
                E2RCommon._Microphones.Add("live", new List<CTIMP013Microphone> { mic });
            }
        }

        /// <summary>
        /// Same lookup as GetSpeaker, over the SR microphone list under "live".
        /// </summary>
        CTIMP018SRMicrophone GetSRMicrophone(decimal eP_EPN)
        {
            CTIMP018SRMicrophone mic = null;
            if (E2RCommon._SRMicrophones.ContainsKey("live"))
            {
                foreach (var m in E2RCommon._SRMicrophones["live"])
                {
                    if (m.ID == eP_EPN)
                    {
                        mic = m;
                        break;
                    }
                }
            }
            if (mic == null)
                mic = new CTIMP018SRMicrophone();
            return mic;
        }

        /// <summary>
        /// Same insert-or-replace by ID as SetSpeaker, over the SR microphone list under "live".
        /// </summary>
        void SetSRMicrophone(CTIMP018SRMicrophone mic)
        {
            if (E2RCommon._SRMicrophones.ContainsKey("live"))
            {
                bool found = false;
                for (int i = 0; i < E2RCommon._SRMicrophones["live"].Count; i++)
                {
                    if (E2RCommon._SRMicrophones["live"][i].ID == mic.ID)
                    {
                        found = true;
                        E2RCommon._SRMicrophones["live"][i] = mic;
                        break;
                    }
                }
                if (!found)
                {
                    E2RCommon._SRMicrophones["live"].Add(mic);
                }
            }
            else
            {
                E2RCommon._SRMicrophones.Add("live", new List<CTIMP018SRMicrophone> { mic });
            }
        }


        /// <summary>
        /// Same lookup as GetSpeaker, over the output list under "live".
        /// </summary>
        CTIMP013Output_Line GetOutput(decimal eP_EPN)
        {
            CTIMP013Output_Line output = null;
            if (E2RCommon._Outputs.ContainsKey("live"))
            {
                foreach (var o in E2RCommon._Outputs["live"])
                {
                    if (o.ID == eP_EPN)
                    {
                        output = o;
                        break;
                    }
                }
            }
            if (output == null)
                output = new CTIMP013Output_Line();
            return output;
        }

        /// <summary>
        /// Same insert-or-replace by ID as SetSpeaker, over the output list under "live".
        /// </summary>
        void SetOutput(CTIMP013Output_Line output)
        {
            if (E2RCommon._Outputs.ContainsKey("live"))
            {
                bool found = false;
                for (int i = 0; i < E2RCommon._Outputs["live"].Count; i++)
                {
                    if (E2RCommon._Outputs["live"][i].ID == output.ID)
                    {
                        found = true;
                        E2RCommon._Outputs["live"][i] = output;
                        break;
                    }
                }
                if (!found)
                {
                    E2RCommon._Outputs["live"].Add(output);
                }
            }
            else
            {
                E2RCommon._Outputs.Add("live", new List<CTIMP013Output_Line> { output });
            }
        }

        /// <summary>
        /// Same lookup as GetSpeaker, over the virtual reference list under "live".
        /// </summary>
        CTIMP013Virtual_Reference GetVirtualReference(decimal eP_EPN)
        {
            CTIMP013Virtual_Reference vref = null;
            if (E2RCommon._VirtualRefs.ContainsKey("live"))
            {
                foreach (var r in E2RCommon._VirtualRefs["live"])
                {
                    if (r.ID == eP_EPN)
                    {
                        vref = r;
                        break;
                    }
                }
            }
            if (vref == null)
                vref = new CTIMP013Virtual_Reference();
            return vref;
        }

        /// <summary>
        /// Same insert-or-replace by ID as SetSpeaker, over the virtual reference list under
        /// "live".
        /// </summary>
        void SetVirtualReference(CTIMP013Virtual_Reference o)
        {
            if (E2RCommon._VirtualRefs.ContainsKey("live"))
            {
                bool found = false;
                for (int i = 0; i < E2RCommon._VirtualRefs["live"].Count; i++)
                {
                    if (E2RCommon._VirtualRefs["live"][i].ID == o.ID)
                    {
                        found = true;
                        E2RCommon._VirtualRefs["live"][i] = o;
                        break;
                    }
                }
                if (!found)
                {
                    E2RCommon._VirtualRefs["live"].Add(o);
                }
            }
            else
            {
                E2RCommon._VirtualRefs.Add("live", new List<CTIMP013Virtual_Reference> { o });
            }
        }



        /// <summary>
        /// Reads a crosspoint row. Columns 0 to 3 are the input type, input number, output type and
        /// output number, and columns 4 to 6 are three strings, each with a length field derived
        /// from its length.
        /// </summary>
        bool ConvertMtxLine(string row, ref List<IRCommand> commands, ref EErrorCodes error)
        {
            bool success = true;
            var column = row.Split(new char[] { ',' });
            var mtxCmd = new CMTXCmd();
            mtxCmd.MTX.MTX_EPTI = MyConvert.ToDecimal(column[0]);
            mtxCmd.MTX.MTX_EPNI = MyConvert.ToDecimal(column[1]);
            mtxCmd.MTX.MTX_EPTO = MyConvert.ToDecimal(column[2]);
            mtxCmd.MTX.MTX_EPNO = MyConvert.ToDecimal(column[3]);
            mtxCmd.MTX.MTX_CPE = column[4];
            mtxCmd.MTX.MTX_CPEL = E2RCommon.AdjustStringLength(mtxCmd.MTX.MTX_CPE.Length);
            mtxCmd.MTX.MTX_CPAT = column[5];
            mtxCmd.MTX.MTX_CPATL = E2RCommon.AdjustStringLength(mtxCmd.MTX.MTX_CPAT.Length);
            mtxCmd.MTX.MTX_CPAV = column[6];
            mtxCmd.MTX.MTX_CPAVL = E2RCommon.AdjustStringLength(mtxCmd.MTX.MTX_CPAV.Length);
            // A crosspoint whose output type is 16 is not sent; its MTX record is cached under
            // "live". There is no duplicate check, so a repeated row is stored twice.
            if (mtxCmd.MTX.MTX_EPTO == 16)
            {
                //virtual references
                if (!E2RCommon._Crosspoints.ContainsKey("live"))
                {
                    E2RCommon._Crosspoints.Add("live", new List<CMTX>());
                }
                E2RCommon._Crosspoints["live"].Add(mtxCmd.MTX);
            }
            else//send to room
            {
                string str = string.Empty;
                mtxCmd.GetEPACommandPayload(ref str);
                // Every other crosspoint is sent with command type 6 and appended in row order. A
                // rejected row is skipped while success stays true.
                var data = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = 6,
                    PacketType = 4,
                    Status = 1,
                    PayloadData = str,
                }.GetDataStream();
                IRCommand cmd;
                bool auto;//this just gets CSetValueAUTO which we're not interested in here.
                success = CommandConverter.ConvertFromEpa(VTable, data, out cmd, out auto);
                if (success)
                    commands.Add(cmd);
                else
                    success = true;
            }
            return success;
        }
    }
}
