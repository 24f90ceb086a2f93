using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using EPATimpProtocol_V1;
using RmrProtocol_V10;

namespace EPATimp2RoomR_V1
{
    /// <summary>
    /// Writes a kernel's devices as the CSV file set a version 1 stack loads, and reads the file set
    /// of live values a stack reports back into RoomR commands. Each file holds one table: a title
    /// line ("VBOX TABLE - START"), a header line, a line for each row and an end line.
    /// </summary>
    internal partial class RoomRConverter
    {
        private const string _VBoxTable = "VBOX TABLE";
        private const string _BoxTable = "BOX TABLE";
        private const string _EndPointTable = "END POINT TABLE";

        private readonly EPPT2RoomRCommon _Common;
        private readonly CommandConverter _CommandConverter;

        internal RoomRConverter(EPPT2RoomRCommon common, CommandConverter commandConverter)
        {
            _Common = common;
            _CommandConverter = commandConverter;
        }

        internal CKernel Kernel { get; set; }

        /// <summary>
        /// Writes the kernel's devices (VBOX table) and their settings (BOX table) into a fresh
        /// csvDestinationPath.
        /// </summary>
        internal bool ConvertToCSV(CVTable vtable, string csvDestinationPath, ref EPAT2RoomR.EErrorCodes error)
        {
            if (Kernel == null)
            {
                error = EPAT2RoomR.EErrorCodes.ConversionFailed;
                return false;
            }
            try
            {
                if (Directory.Exists(csvDestinationPath))
                {
                    Directory.Delete(csvDestinationPath, true);
                }
                Directory.CreateDirectory(csvDestinationPath);
            }
            catch (Exception e)
            {
                _Common.ThrowNotImplementedException("ConvertToCSV", e.Message, Slf.LogLevel.Error);
                error = EPAT2RoomR.EErrorCodes.DestinationDirectoryCreationFailed;
                return false;
            }

            List<string> devices = new List<string>();
            List<string> settings = new List<string>();
            foreach (CTimpDeviceProps device in Kernel.TimpDevicePropObjs)
            {
                devices.Add(string.Join(",", device.Name, device.SerialNumber, device.DeviceType.ToString(CultureInfo.InvariantCulture)));
                foreach (EPPT2RoomRCommon.SParameter parameter in EPPT2RoomRCommon.Parameters.Where(p => p.Name != null))
                {
                    object value = typeof(CTimpDeviceProps).GetProperty(parameter.Name).GetValue(device);
                    settings.Add(string.Join(",", device.Name, "1", parameter.Number.ToString(CultureInfo.InvariantCulture), Convert.ToString(value, CultureInfo.InvariantCulture)));
                }
            }
            try
            {
                WriteTable(csvDestinationPath, "vbox.csv", _VBoxTable, "Name,SerialNumber,DeviceType", devices);
                WriteTable(csvDestinationPath, "box.csv", _BoxTable, "BXN,BN,PN,PV", settings);
            }
            catch (Exception e)
            {
                _Common.ThrowNotImplementedException("ConvertToCSV", e.Message, Slf.LogLevel.Error);
                error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
                return false;
            }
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
        /// Reads every table of the file set: the VBOX table into vtable, each row of the BOX and
        /// END POINT tables through the command converter, as the device's answer, into commands.
        /// A row that does not convert is left out.
        /// </summary>
        internal bool ConvertLiveValues(string directoryToFileSet, ref List<IRCommand> commands, ref EPAT2RoomR.EErrorCodes error, ref CVTableCmd vtable)
        {
            error = EPAT2RoomR.EErrorCodes.None;
            if (!Directory.Exists(directoryToFileSet))
            {
                error = EPAT2RoomR.EErrorCodes.FileDoesNotExist;
                return false;
            }
            List<string[]> tables;
            try
            {
                tables = Directory.GetFiles(directoryToFileSet, "*.csv").Select(File.ReadAllLines).Where(t => t.Length >= 2).ToList();
            }
            catch (Exception e)
            {
                _Common.ThrowNotImplementedException("ConvertLiveValues", e.Message, Slf.LogLevel.Error);
                error = EPAT2RoomR.EErrorCodes.FileReadFailed;
                return false;
            }

            // The devices come first: the rows of the other tables name their box by name.
            foreach (string[] table in tables.Where(t => t[0].StartsWith(_VBoxTable)))
            {
                string[][] rows = Rows(table);
                CVTable vt = new CVTable();
                vt.Count = (ushort)rows.Length;
                vt.VTableDevice = rows.Select(r => new CVTableDevice { Name = r[0], SerialNumber = r[1], DeviceType = Convert.ToUInt16(r[2], CultureInfo.InvariantCulture) }).ToArray();
                vtable.VTable = vt;
            }
            foreach (string[] table in tables)
            {
                foreach (string[] row in Rows(table))
                {
                    string payload = string.Empty;
                    EPPT2RoomRCommon.eCommandType commandType;
                    if (table[0].StartsWith(_BoxTable))
                    {
                        CBOXCmd box = new CBOXCmd();
                        box.BOX.BOX_BXN = row[0];
                        box.BOX.BOX_BXNL = row[0].Length;
                        box.BOX.BOX_BN = Convert.ToDecimal(row[1], CultureInfo.InvariantCulture);
                        box.BOX.BOX_PN = Convert.ToDecimal(row[2], CultureInfo.InvariantCulture);
                        box.BOX.BOX_PV = row[3];
                        box.BOX.BOX_PVL = row[3].Length;
                        box.GetEPACommandPayload(ref payload);
                        commandType = EPPT2RoomRCommon.eCommandType.Box;
                    }
                    else if (table[0].StartsWith(_EndPointTable))
                    {
                        CEPCmd ep = new CEPCmd();
                        ep.EP.EP_BXN = row[0];
                        ep.EP.EP_BXNL = row[0].Length;
                        ep.EP.EP_EPT = Convert.ToDecimal(row[1], CultureInfo.InvariantCulture);
                        ep.EP.EP_EPN = Convert.ToDecimal(row[2], CultureInfo.InvariantCulture);
                        ep.EP.EP_BN = Convert.ToDecimal(row[3], CultureInfo.InvariantCulture);
                        ep.EP.EP_PN = Convert.ToDecimal(row[4], CultureInfo.InvariantCulture);
                        ep.EP.EP_PV = row[5];
                        ep.EP.EP_PVL = row[5].Length;
                        ep.GetEPACommandPayload(ref payload);
                        commandType = EPPT2RoomRCommon.eCommandType.Value;
                    }
                    else
                    {
                        break;
                    }
                    byte[] epaBytes = new CommPacketStructure
                    {
                        CommandType = (uint)commandType,
                        PacketType = (uint)EPAT2RoomR.EPacketType.RESPONSE,
                        Status = 1,
                        PayloadData = payload
                    }.GetDataStream();
                    IRCommand command;
                    bool notSupported;
                    if (_CommandConverter.ConvertFromEpa(vtable.VTable, epaBytes, out command, out notSupported))
                    {
                        commands.Add(command);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// The fields of a table's rows, between its header and end line.
        /// </summary>
        private static string[][] Rows(string[] table)
        {
            return table.Skip(2).Where(l => !l.EndsWith(" - END")).Select(l => l.Split(',')).ToArray();
        }
    }
}
