using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using EpptProtocol_V3;
using RmrProtocol_V10;
using Slf;
using static EPPT2RoomR_V3.EPPT2RoomRCommon;

namespace EPPT2RoomR_V3
{
    /// <summary>
    /// Writes a GreenRiver solution file as the CSV file set the device loads, and reads the live
    /// values files a device reports back into RoomR commands. Each file holds one table: a title
    /// line ("VBOX TABLE - START"), a header line, a line for each row and an end line.
    /// </summary>
    public class RoomRConverter
    {
        public enum EErrorCodes
        {
            NoError,
            InvalidData,
            FileReadFailed,
            FileCreationFailed,
        }

        /// <summary>
        /// Writes the devices of the solution's kernel (VBOX table) and their names (BOX table)
        /// into csvDestinationPath.
        /// </summary>
        public static bool ConvertToCSV(string sdfPathFileName, string csvDestinationPath, out EErrorCodes errorCodes)
        {
            CKernel kernel;
            try
            {
                uint index = 0;
                CFileContainer solution = new CFileContainer();
                solution.SetPacketData(C1Packet.ByteArrayToPacket(File.ReadAllBytes(sdfPathFileName), ref index));
                kernel = solution.Kernel;
            }
            catch (Exception e)
            {
                LoggerService.GetLogger().Error("[EPPT2RoomR_V3][ConvertToCSV] {0}", e.Message);
                errorCodes = EErrorCodes.FileReadFailed;
                return false;
            }
            if (kernel == null || kernel.Devices == null || kernel.Devices.Length == 0)
            {
                errorCodes = EErrorCodes.InvalidData;
                return false;
            }

            List<string> devices = new List<string>();
            List<string> names = new List<string>();
            foreach (CGRDevice device in kernel.Devices)
            {
                devices.Add(string.Join(",", device.DeviceID.ToString(CultureInfo.InvariantCulture), device.Name, device.SerialNumber));
                decimal parameterNumber;
                CIDNode node = new CIDNode { Type = (uint)Constants.EDataType._GRDevice, ObjectID = device.ID };
                decimal blockNumber = GetEPABlockNumberParameterNumberFromRoomrPropertyId(node, CGRDevice.Name_PropertyID, out parameterNumber, false, false);
                names.Add(string.Join(",", device.DeviceID.ToString(CultureInfo.InvariantCulture), blockNumber.ToString(CultureInfo.InvariantCulture), parameterNumber.ToString(CultureInfo.InvariantCulture), device.Name));
            }
            try
            {
                Directory.CreateDirectory(csvDestinationPath);
                WriteTable(csvDestinationPath, "vbox.csv", "VBOX TABLE", "DeviceID,Name,SerialNumber", devices);
                WriteTable(csvDestinationPath, "box.csv", "BOX TABLE", "BXN,BN,PN,PV", names);
            }
            catch (Exception e)
            {
                LoggerService.GetLogger().Error("[EPPT2RoomR_V3][ConvertToCSV] {0}", e.Message);
                errorCodes = EErrorCodes.FileCreationFailed;
                return false;
            }
            errorCodes = EErrorCodes.NoError;
            return true;
        }

        private static void WriteTable(string directory, string fileName, string title, string header, List<string> rows)
        {
            List<string> lines = new List<string> { title + " - START", header };
            lines.AddRange(rows);
            lines.Add(title + " - END");
            File.WriteAllLines(Path.Combine(directory, fileName), lines);
        }

        /// <summary>
        /// Reads the live values files of the device deviceId, whose EPA device type is deviceType:
        /// the VBOX table into a CVTableCmd at the head of commands, each row of the endpoint and
        /// box files, as the device's answer, through the command converter. A file that is not
        /// given is skipped; a row that does not convert is left out. The matrix and the Dante
        /// labels have no RoomR command here.
        /// </summary>
        public static bool ConvertLiveValues(byte deviceType, byte deviceId, string endpointLvsFile, string matrixLvsFile, string boxLVFile, string vboxTableFile, string danteLabelFile, out List<IRCommand> commands, out EErrorCodes errorCode)
        {
            commands = new List<IRCommand>();
            errorCode = EErrorCodes.NoError;
            uint boxType = deviceType == (byte)GetDeviceTypeFromRoomR((ushort)Constants.EDataType._GreenRiver) ? (uint)Constants.EDataType._GreenRiver : deviceType;
            try
            {
                if (vboxTableFile != null)
                {
                    CVTable vtable = new CVTable();
                    string[][] rows = Rows(vboxTableFile);
                    vtable.Count = (ushort)rows.Length;
                    vtable.VTableDevice = rows.Select(r => new CVTableDevice { Name = r[1], SerialNumber = r[2] }).ToArray();
                    commands.Add(new CVTableCmd { SuccessStatus = true, VTable = vtable });
                }
                if (endpointLvsFile != null)
                {
                    foreach (string[] row in Rows(endpointLvsFile))
                    {
                        CEPCmd ep = new CEPCmd();
                        ep.EP.EP_EPT = Number(row[0]);
                        ep.EP.EP_EPN = Number(row[1]);
                        ep.EP.EP_BN = Number(row[2]);
                        ep.EP.EP_PN = Number(row[3]);
                        ep.EP.EP_PV = Number(row[4]);
                        string payload;
                        ep.GetEPACommandPayload(out payload);
                        AddAnswer(boxType, deviceId, ECommands.EP_CMD, payload, commands);
                    }
                }
                if (boxLVFile != null)
                {
                    foreach (string[] row in Rows(boxLVFile))
                    {
                        CBOXCmd box = new CBOXCmd();
                        box.BOX.BOX_BXN = Number(row[0]);
                        box.BOX.BOX_BN = Number(row[1]);
                        box.BOX.BOX_PN = Number(row[2]);
                        box.BOX.BOX_MSG = row[3];
                        box.BOX.BOX_MSGL = AdjustMSGL(row[3].Length);
                        string payload;
                        box.GetEPACommandPayload(out payload);
                        AddAnswer(boxType, deviceId, ECommands.BOX_CMD, payload, commands);
                    }
                }
            }
            catch (Exception e)
            {
                LoggerService.GetLogger().Error("[EPPT2RoomR_V3][ConvertLiveValues] {0}", e.Message);
                errorCode = e is IOException ? EErrorCodes.FileReadFailed : EErrorCodes.InvalidData;
                return false;
            }
            return true;
        }

        private static void AddAnswer(uint boxType, byte deviceId, ECommands command, string payload, List<IRCommand> commands)
        {
            byte[] frame = new CommPacketStructure
            {
                SourceAddress = deviceId,
                CommandType = (uint)command,
                PacketType = (uint)EPacketTypes.T_RESPONSE,
                Status = 1,
                PayloadData = payload
            }.GetDataStream();
            IRCommand irobj;
            if (CommandConverter.ConvertFromEpa(boxType, deviceId, frame, out irobj))
            {
                commands.Add(irobj);
            }
        }

        private static decimal Number(string field)
        {
            return Convert.ToDecimal(field, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The fields of a table's rows: its lines without the title, header and end lines.
        /// </summary>
        private static string[][] Rows(string fileName)
        {
            return File.ReadAllLines(fileName).Skip(2).Where(l => !l.EndsWith(" - END") && l.Length > 0).Select(l => l.Split(',')).ToArray();
        }
    }
}
