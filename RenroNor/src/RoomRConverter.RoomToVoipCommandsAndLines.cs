/*
 * Turns exported text tables into RoomR commands and virtual-table entries. Table readers split
 * the text on line breaks and skip the first two lines; rows[1] is passed as the header where one
 * is needed. They stop at the first row containing "END". Most line converters fill a DaldaVan
 * command from comma-separated cells, get its EPA payload, wrap it in a CommPacketStructure
 * (packet type 4, status 1, a per-command type) and convert the stream with
 * CommandConverter.ConvertFromEpa. Other helpers write straight into VTable device records or
 * search Kernel.PhysicalRooms for output reference locations. All of them share VTable, Kernel and
 * E2RCommon, and active room rows also add to E2RCommon._ActivePresets.
 */
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;
using Slf;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace RenroNor
{




    public partial class RoomRConverter
    {
        //##########################################
        // Helper functions
        //##########################################
        #region Helpers
        private bool GetOutputRef(COutputRefCpt cpt, Tuple<byte, ushort, ushort> output, bool found)
        {

            var loc = E2RCommon.GetRoomrLocationIdFromEPA(VTable, Kernel, false, output.Item1, output.Item2, output.Item3);

            foreach (var pr in Kernel.PhysicalRooms)
            {
                foreach (var sr in pr.Subrooms)
                {
                    // Only the first audio configuration of each subroom is searched, so every
                    // subroom must have at least one.
                    foreach (var props in sr.AudioConfigurations[0].OutputRefPropsArray)
                    {

                        if (props.OutputChannelLocationID.Equals(loc))
                        {
                            cpt.OutputRefPropsLocID = new CLocationID(props.LocationID);
                            found = true;
                            break;
                        }
                    }
                    // These breaks and the one in the inner loop leave all three loops at once, so
                    // the first match in room, subroom, props order wins.
                    if (found) break;
                }
                if (found) break;
            }
            return found;
        }

        /// <summary>
        /// Works like GetOutputRef but searches OutputRefCustomPropsArray. A props entry matches on
        /// its ID and on the model ID derived from output.Item1. For example, output.Item3 = 3
        /// matches the props entry whose ID is 2, provided the model check also holds.
        /// </summary>
        private bool GetCustomOutputRef(COutputRefCpt cpt, Tuple<byte, ushort, ushort> output, bool found)
        {

            foreach (var pr in Kernel.PhysicalRooms)
            {
                foreach (var sr in pr.Subrooms)
                {
                    foreach (var props in sr.AudioConfigurations[0].OutputRefCustomPropsArray)
                    {
                        // This depends only on output, so the same lookup is repeated for every props
                        // entry.
                        uint modelID = E2RCommon.GetModelIDFromFwDid(output.Item1, Kernel);

                        // Export IDs are 1-based and props IDs 0-based, so output.Item3 - 1 is
                        // compared. The model must also match the first node's object ID.
                        if (props.ID == output.Item3 - 1 && modelID == props.LocationID.IDNode[0].ObjectID)
                        {
                            cpt.OutputRefPropsLocID = new CLocationID(props.LocationID);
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
        /// Picks the row converter by the title in the first line and returns true with no commands
        /// for any other title. roomTable must hold at least one non-empty line. Both converters
        /// report untranslatable rows as successful, so this loop runs to END and returns true.
        /// </summary>
        private bool GetRoomCommands(string roomTable, ref List<IRCommand> commands)
        {
            bool success = true;

            //roomr won't recognize the room divider config commands, so hopefully using this we won't lose track of the  
            //audio live params commands with        
            if (roomTable.Contains("ROOM DIVIDER STATE CONFIGURATION") || roomTable.Contains("ROOM DIVIDER GPIO ASSIGNMENT CONFIGURATION"))
            {
                return success;
            }

            // Blank lines are dropped, so rows[0] is the first non-empty line and data starts at
            // index 2.
            var rows = roomTable.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);

            if (rows[0].Contains("ROOM CONFIGURATION TABLE"))
            {
                for (int i = 2; i < rows.Length; i++)
                {
                    if (rows[i].Contains("END"))
                        break;
                    success = ConvertRoomConfigLine(rows[i], ref commands);

                }
            }

            // The active title does not contain the plain title as a substring, so an active table
            // is not also read by the loop above.
            if (rows[0].Contains("ROOM CONFIGURATION ACTIVE TABLE"))
            {
                for (int i = 2; i < rows.Length; i++)
                {
                    if (rows[i].Contains("END"))
                        break;
                    success = ConvertRoomActiveConfigLine(rows[i], ref commands);

                }
            }
            return success;
        }

        /// <summary>
        /// Expects the columns room number, value 1, value 2 and an optional value 3. The (value 1,
        /// value 2) pair is recorded once in E2RCommon._ActivePresets. Tuple equality compares by
        /// value, so the same pair from another row is not added again.
        /// </summary>
        private bool ConvertRoomActiveConfigLine(string row, ref List<IRCommand> commands)
        {
            // Empty cells are removed, so later values shift left. At least three non-empty cells
            // are needed for cmds[1] and cmds[2].
            var cmds = row.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            //some RoomR dialog doesn't have the GUID, not sure why
            if (Kernel.HuddleDeviceProps.Length > 0)
            {
                // Overwrites whichever cell is last. For a four-column row "1,A,B,G" this makes
                // value 3 "1". For a three-column row "1,A,B" it replaces B, so value 2 and the
                // recorded preset become (A, 1).
                cmds[cmds.Length - 1] = "1";
            }
            var preset = new Tuple<string, string>(cmds[1], cmds[2]);
            if (!E2RCommon._ActivePresets.Contains(preset))
            {
                E2RCommon._ActivePresets.Add(preset);
            }

            var cmd = new DaldaVan.CROOMCmd();
            cmd.ROOM.ROOM_RN = MyConvert.ToDecimal(cmds[0]);
            // Active rows always use option 7, while ConvertRoomConfigLine takes the option from
            // column 1.
            cmd.ROOM.ROOM_OPT = 7;
            cmd.ROOM.ROOM_V1 = cmds[1];
            cmd.ROOM.ROOM_V1L = cmd.ROOM.ROOM_V1.Length;


            cmd.ROOM.ROOM_V2 = cmds[2];
            cmd.ROOM.ROOM_V2L = cmd.ROOM.ROOM_V2.Length;
            // Value 3 is set only when a fourth column exists; otherwise the command keeps its
            // default V3 fields.
            if (cmds.Length >= 4)
            {
                cmd.ROOM.ROOM_V3 = cmds[3];
                cmd.ROOM.ROOM_V3L = cmd.ROOM.ROOM_V3.Length;
            }

            string epaPayload = string.Empty;
            cmd.GetEPACommandPayload(ref epaPayload);

            // Command type 50 is shared with ConvertRoomConfigLine, so both row kinds go through
            // the same conversion path.
            var packetStructure = new CommPacketStructure(E2RCommon, Kernel)
            {
                CommandType = 50,
                PacketType = 4,
                Status = 1,
                PayloadData = epaPayload,
            };
            var dataStream = packetStructure.GetDataStream();

            var success = CommandConverter.ConvertFromEpa(VTable, dataStream, out var rCmd, out var _);


            if (success)
            {
                // Inserting at index 0 puts each new command before the previous ones. Rows A, B,
                // C therefore end up as C, B, A at the front of the list.
                commands.Insert(0, rCmd);
            }
            else
            {
                E2RCommon.ThrowNotImplementedException(nameof(ConvertRoomActiveConfigLine), String.Format("Could not translate row: {0}", row), LogLevel.Warn);
                // Untranslatable rows are logged at Warn level and then reported as successful.
                success = true;
            }
            packetStructure.Dispose();
            return success;
        }
        /// <summary>
        /// Expects the columns room number, option and value, and ignores any further columns.
        /// Commands are inserted at the front like active rows, but no preset is recorded and
        /// failed conversions are dropped without logging.
        /// </summary>
        private bool ConvertRoomConfigLine(string row, ref List<IRCommand> commands)
        {
            // Empty cells are removed here too, so at least three non-empty cells must remain.
            var cmds = row.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            var cmd = new DaldaVan.CROOMCmd();
            cmd.ROOM.ROOM_RN = MyConvert.ToDecimal(cmds[0]);
            cmd.ROOM.ROOM_OPT = MyConvert.ToDecimal(cmds[1]);
            cmd.ROOM.ROOM_V1 = cmds[2];
            cmd.ROOM.ROOM_V1L = cmd.ROOM.ROOM_V1.Length;

            string epaPayload = string.Empty;
            cmd.GetEPACommandPayload(ref epaPayload);

            var packetStructure = new CommPacketStructure(E2RCommon, Kernel)
            {
                CommandType = 50,
                PacketType = 4,
                Status = 1,
                PayloadData = epaPayload,
            };
            var dataStream = packetStructure.GetDataStream();

            var success = CommandConverter.ConvertFromEpa(VTable, dataStream, out var rCmd, out var _);

            if (success)
            {
                commands.Insert(0, rCmd);
            }
            else
            {
                success = true;
            }
            packetStructure.Dispose();
            return success;
        }
        #endregion Helpers

        //##########################################
        // Stack Values
        //##########################################
        #region Stack Values
        private bool GetStackCommands(string stackLiveValues, ref List<IRCommand> commands)
        {
            bool success = true;
            var rows = stackLiveValues.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 2; i < rows.Length; i++)
            {
                if (rows[i].Contains("END"))
                    break;
                success = ConvertStackLine(rows[i], ref commands);
                if (!success)
                    break;
            }
            return success;
        }
        #endregion Stack Values

        //##########################################
        // Virtual Box Values
        //##########################################
        #region Virtual Box Values
        private bool GetVBoxCommands(string vboxLiveValues, ref CVTableCmd vcmd)
        {
            bool success = true;
            var rows = vboxLiveValues.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            int totalDevices = rows.Count() - 3;
            // Count is stored as a byte, so it equals the array length only for up to 255 devices.
            vcmd.VTable = new CVTable() { VTableDevice = new CVTableDevice[totalDevices], Count = (byte)totalDevices };
            // SuccessStatus is set before any row is converted and does not reflect the per-row
            // results.
            vcmd.SuccessStatus = true;
            // The loop stops on the first failed row or an early END row. Devices after that point
            // are left null in the array.
            for (int i = 0; i < totalDevices && success; i++)
            {
                if (rows[i + 2].Contains("END")) break;

                if (vcmd.VTable.VTableDevice.Count() < 1)
                {
                    vcmd.VTable.VTableDevice = new CVTableDevice[totalDevices];
                }
                else if (vcmd.VTable.VTableDevice.Count() < totalDevices)
                {
                    var devices = vcmd.VTable.VTableDevice;
                    Array.Resize(ref devices, totalDevices);
                    vcmd.VTable.VTableDevice = devices;

                }
                // A new array holds only nulls, so each slot gets a device before ConvertVBoxLine
                // fills it by reference.
                if (vcmd.VTable.VTableDevice[i] == null)
                {
                    vcmd.VTable.VTableDevice[i] = new CVTableDevice();
                }
                // The header line rows[1] is passed alongside each data row.
                success = ConvertVBoxLine(rows[1], rows[i + 2], ref vcmd.VTable.VTableDevice[i]);
            }
            return success;
        }
        /// <summary>
        /// Collects the PLink rows into a list and attaches them as an array to each VTable device
        /// named devName. If no device has that name, the list is discarded. Every VTableDevice
        /// entry must be non-null, because each entry's Name is read.
        /// </summary>
        private bool GetPlinkEntries(string plinkLiveValues, string devName, ref CVTableCmd vcmd)
        {
            bool success = true;
            var rows = plinkLiveValues.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            List<CVTablePlink> plinks = new List<CVTablePlink>();
            // The loop stops at the first failed row. PLinks collected before it are still
            // attached, and the method returns false.
            for (int i = 2; i < rows.Length && success; i++)
            {
                if (rows[i].Contains("END")) break;

                var vableplink = new CVTablePlink();
                success = ConvertPlinkLine(rows[1], rows[i], ref vableplink);
                // Rows whose serial number contains "FFFFFFFF" are left out, even when they
                // converted successfully.
                if (success && !vableplink.SerialNumber.Contains("FFFFFFFF"))
                {
                    E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, String.Format("Adding PLink device: {0} {1} {2}", vableplink.Name, vableplink.SerialNumber, vableplink.ID), LogLevel.Info);
                    plinks.Add(vableplink);
                }
            }
            //match the right one
            foreach (var item in vcmd.VTable.VTableDevice)
            {
                if (item.Name == devName)
                {
                    E2RCommon.ThrowNotImplementedException("GetPLinkEntries", String.Format("found {0} PLink Devices/Channels for device {1}", plinks.Count, item.Name), LogLevel.Info);
                    // Each matching device gets its own array, but the arrays refer to the same
                    // CVTablePlink objects.
                    item.VTablePlink = new CVTablePlink[plinks.Count];
                    for (int i = 0; i < plinks.Count; i++)
                    {
                        item.VTablePlink[i] = plinks[i];
                    }
                }
            }

            return success;
        }
        #endregion Virtual Box Values

        //##########################################
        // VOIP Values
        //##########################################
        #region VOIP Values
        private bool GetVoipCommands(string voipLiveValues, ref List<IRCommand> commands)
        {
            bool success = true;
            var rows = voipLiveValues.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 2; i < rows.Length; i++)
            {
                if (rows[i].Contains("END"))
                    break;
                success = ConvertVoipLine(rows[i], ref commands);

                if (!success)
                    break;
            }
            return success;
        }
        #endregion VOIP Values

        //##########################################
        // Box Commands
        //##########################################
        #region Box Commands
        private bool ConvertBoxLine(string devName, string row, ref List<IRCommand> commands)
        {
            // Empty cells are kept here, so column positions stay fixed. Any columns after the
            // third are ignored.
            var cmds = row.Split(new[] { ',' });
            var cmd = new DaldaVan.CBOXCmd();
            cmd.BOX.BOX_BXN = devName;
            cmd.BOX.BOX_BXNL = cmd.BOX.BOX_BXN.Length;
            cmd.BOX.BOX_BN = MyConvert.ToDecimal(cmds[0]);
            cmd.BOX.BOX_PN = MyConvert.ToDecimal(cmds[1]);
            cmd.BOX.BOX_PV = cmds[2];
            cmd.BOX.BOX_PVL = cmd.BOX.BOX_PV.Length;
            // A row whose first two columns are "25" and "2" is logged at Info level with its
            // device name, and is then converted like any other row.
            if (cmds[0] == "25" && cmds[1] == "2")
            {
                E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, devName + " - " + row, LogLevel.Info);
            }

            string epaPayload = string.Empty;
            cmd.GetEPACommandPayload(ref epaPayload);

            var packetStructure = new CommPacketStructure(E2RCommon, Kernel)
            {
                CommandType = 12,
                PacketType = 4,
                Status = 1,
                PayloadData = epaPayload,
            };
            var dataStream = packetStructure.GetDataStream();

            var success = CommandConverter.ConvertFromEpa(VTable, dataStream, out var rCmd, out var _);

            if (success)
            {
                commands.Add(rCmd);
            }
            else
            {
                success = true;
            }
            packetStructure.Dispose();
            return success;
        }
        #endregion Box Commands

        //##########################################
        // Camera Truth Commands
        //##########################################
        #region Camera Truth Commands
        private bool ConvertCameraTruthLine(string devName, string row, ref List<IRCommand> commands)
        {
            var cmds = row.Split(new[] { ',' });
            var cmd = new DaldaVan.CVISCACMDCmd();
            cmd.VISCACMD.VISCACMD_BXN = devName;
            cmd.VISCACMD.VISCACMD_BXNL = cmd.VISCACMD.VISCACMD_BXN.Length;
            cmd.VISCACMD.VISCACMD_CMD = cmds[0];
            cmd.VISCACMD.VISCACMD_CMDL = cmd.VISCACMD.VISCACMD_CMD.Length;
            cmd.VISCACMD.VISCACMD_V1 = cmds[1];
            cmd.VISCACMD.VISCACMD_V1L = cmd.VISCACMD.VISCACMD_V1.Length;
            cmd.VISCACMD.VISCACMD_V2 = cmds[2];
            cmd.VISCACMD.VISCACMD_V2L = cmd.VISCACMD.VISCACMD_V2.Length;

            string epaPayload = string.Empty;
            cmd.GetEPACommandPayload(ref epaPayload);

            var packetStructure = new CommPacketStructure(E2RCommon, Kernel)
            {
                CommandType = 87,
                PacketType = 4,
                Status = 1,
                PayloadData = epaPayload,
            };
            var dataStream = packetStructure.GetDataStream();

            var success = CommandConverter.ConvertFromEpa(VTable, dataStream, out var rCmd, out var _);

            if (success)
            {
                commands.Add(rCmd);
            }
            else
            {
                success = true;
            }
            packetStructure.Dispose();
            return success;
        }
        #endregion Camera Truth Commands

        //##########################################
        // Dante Commands
        //##########################################
        #region Dante Commands

        private bool ConvertDanteLine(string devName, string row, ref List<IRCommand> commands, bool input)
        {
            bool success = true;
            var cols = row.Split(new[] { ',' });
            CSetValue x = new CSetValue();

            var dt = E2RCommon.GetTimpDeviceFromEPA(VTable, Kernel, devName);
            Tuple<EDataType, EDataType> dataTypes;
            if (input)
            {
                dataTypes = new Tuple<EDataType, EDataType>((EDataType)1073, (EDataType)1073);
                // Column 0 is parsed before the try block, so a parse failure there is not caught
                // by the catch below.
                x.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(Kernel, VTable, false, 25, MyConvert.ToUInt16(cols[0]), 0, 0, dt, null, null, dataTypes, out _);
            }
            else
            {
                dataTypes = new Tuple<EDataType, EDataType>((EDataType)1096, (EDataType)1096);
                x.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(Kernel, VTable, false, 26, MyConvert.ToUInt16(cols[0]), 0, 0, dt, null, null, dataTypes, out _);
            }
            // When no location is found, nothing is added and the method still returns true.
            if (x.LocationID != null)
            {
                // The set value's ID is the ObjectID of the last node in the location path.
                x.ID = x.LocationID.IDNode[x.LocationID.IDNode.Length - 1].ObjectID;
                x.PropertyID = 196;
                x.PropertyTypeID = 0;
                try
                {
                    // Only a failure from here to the Add returns false. In that case no command
                    // is added.
                    var newArray = E2RCommon.GetValueArrayFromString(cols[1], x.PropertyTypeID);

                    x.ValueArrayLength = (uint)newArray.Length;
                    x.ValueArray = newArray;
                    x.SuccessStatus = true;
                    commands.Add(x);
                }
                catch
                {
                    success = false;
                }
            }
            return success;
        }
        #endregion Dante Commands

        //##########################################
        // Gating Group Commands
        //##########################################

        #region Gating Group Commands
        private bool ConvertGatingGroupLine(string row, ref List<IRCommand> commands)
        {
            var cmds = row.Split(new[] { ',' });
            var cmd = new DaldaVan.CGGMICCmd();
            cmd.GGMIC.GGMIC_GGN = MyConvert.ToDecimal(cmds[1]);
            cmd.GGMIC.GGMIC_BN = MyConvert.ToDecimal(cmds[2]);
            cmd.GGMIC.GGMIC_PN = MyConvert.ToDecimal(cmds[3]);
            cmd.GGMIC.GGMIC_PV = cmds[4];
            cmd.GGMIC.GGMIC_PVL = cmd.GGMIC.GGMIC_PV.Length;
            cmd.GGMIC.GGMIC_MSG = string.Empty;
            cmd.GGMIC.GGMIC_MSGL = cmd.GGMIC.GGMIC_MSG.Length;

            string epaPayload = string.Empty;
            cmd.GetEPACommandPayload(ref epaPayload);

            var packetStructure = new CommPacketStructure(E2RCommon, Kernel)
            {
                CommandType = 51,
                PacketType = 4,
                Status = 1,
                PayloadData = epaPayload,
            };
            var dataStream = packetStructure.GetDataStream();

            var success = CommandConverter.ConvertFromEpa(VTable, dataStream, out var rCmd, out var _);

            if (success)
            {
                commands.Add(rCmd);
            }
            else
            {
                success = true;
            }
            packetStructure.Dispose();
            return success;
        }

        #endregion Gating Group Commands

        //##########################################
        // NETWORK Commands
        //##########################################
        #region Network Commands

        private bool ConvertNetworkLine(string devName, string header, string row)
        {
            bool success = true;
            if (VTable == null) return false;
            var cols = header.Split(new[] { ',' });
            var cells = row.Split(new[] { ',' });
            // Counts only non-empty cells, while cells keeps empty ones so that its indexes line
            // up with the header columns.
            if (row.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Length < 5) return true;

            // A row for a device name the table lacks is skipped as successful.
            var vTableDevice = VTable.VTableDevice.Where(x => x.Name == devName).FirstOrDefault();
            if (vTableDevice == null) return true;
            // Interface types other than the four below leave this null, so the row is ignored.
            CEthernetValues ethernetValues = null;
            switch (cells[0])
            {
                case "ETHERNET":
                    ethernetValues = vTableDevice.LanEthernetValues;

                    break;
                case "USB":
                    ethernetValues = vTableDevice.UsbEthernetValues;
                    break;
                case "VLAN":
                    ethernetValues = vTableDevice.VLanEthernetValues;
                    break;
                case "VOIP":
                    ethernetValues = vTableDevice.VoipEthernetValues;
                    break;
            }
            if (ethernetValues != null)
            {
                // Each cell is matched to the header column at the same index, so the header must
                // have at least as many columns as the row. Column names outside this switch are
                // ignored.
                for (int i = 1; i < cells.Length; i++)
                {
                    // An empty cell leaves the stored value unchanged. For example, with header
                    // "TYPE,LINK_STATUS,MAC" the row "VOIP,1," sets only LinkStatus to 1.
                    if (cells[i].Length == 0)
                        continue;
                    switch (cols[i])
                    {

                        case "LINK_STATUS":
                            ethernetValues.LinkStatus = MyConvert.ToUInt16(cells[i]);
                            break;
                        case "MAC":
                            ethernetValues.MacAddress = cells[i];
                            break;
                        case "IP":
                            ethernetValues.IPAddress = cells[i];
                            break;
                        case "SUBNET_MASK":
                            ethernetValues.SubnetMask = cells[i];
                            break;
                        case "GATEWAY_IP":
                            ethernetValues.Gateway = cells[i];
                            break;
                        case "DNS_IP":
                            ethernetValues.DNSAddress1 = cells[i];
                            break;
                        case "ALT_DNS_IP":
                            ethernetValues.DNSAddress2 = cells[i];
                            break;


                    }
                }

            }

            return success;
        }


        #endregion Network Commands







    }
}
