using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using RmrProtocol_V10;
using Slf;

namespace EPATimp2RoomR_V3
{
    /// <summary>
    /// Converts a kernel into the CSV file set of firmware version 3 (ConvertToCSV) and reads such
    /// a set back into RoomR packets (ConvertLiveValues). A file holds tables, each from a
    /// "... TABLE - START" line to a "... TABLE - END" line; the line after START names the
    /// columns. The box table comes first, then each box's link table, then per audio configuration
    /// an end point table and a matrix table.
    /// </summary>
    internal partial class RoomRConverter
    {
        private const string _TableStart = " TABLE - START";
        private const string _TableEnd = " TABLE - END";
        private const string _VBoxTitle = "VBOX";
        private const string _PlinkTitle = "PLINK";
        private const string _EndPointTitle = "END POINT CONFIGURATION";
        private const string _MatrixTitle = "MATRIX CONFIGURATION";
        private const string _StackTitle = "STACK CONFIGURATION";
        private const string _VoipTitle = "VOIP FADER";
        private const string _VBoxFileName = "vboxtable.txt";
        private const string _PlinkFileSuffix = "_plinktable.txt";
        private const string _EndPointFileSuffix = "_EPCF.txt";
        private const string _MatrixFileSuffix = "_MTCF.txt";
        private const string _VBoxHeader = "BOX MODEL,BOX SERIAL No,GLINK ORDER,BOX DID,BOX LABEL";
        private const string _PlinkHeader = "Type,SerialNo,PlinkOrder,EPT,EPN,BoxName";
        private const string _EndPointHeader = "EPT,EPN,BN,PN,PV";
        private const string _MatrixHeader = "EPTI,EPNI,EPTO,EPNO,CPE,CPAT,CPAV";
        private const string _Live = "live";

        private readonly EPPT2RoomRCommon _Common;
        private readonly Dictionary<Tuple<EDevices, ushort>, int> _DeviceEndpointCountMapping = new Dictionary<Tuple<EDevices, ushort>, int>();
        private readonly Dictionary<string, sRoomDivStateTable> _RoomDividerState = new Dictionary<string, sRoomDivStateTable>();
        private readonly Dictionary<string, List<string>> _EndPointRows = new Dictionary<string, List<string>>();
        private readonly Dictionary<string, List<string>> _MatrixRows = new Dictionary<string, List<string>>();

        /// <summary>
        /// The box models of this version, each as the device type its box table row carries; the
        /// endpoint counts of each are in _DeviceEndpointCountMapping.
        /// </summary>
        private enum EDevices : ushort
        {
            Air = 60003,
            AcousticOutput = 60005,
            VibrationOutput = 60006,
            Smoke = 60007,
            MechanicalDuct = 60008,
            TimpNoDegenerate = 60009,
            ThermalProperties = 60010,
            Ceiling = 60011,
            Window = 60012,
            Wall = 60013,
            Floor = 60014,
            PhysicalProperties = 60015
        }

        /// <summary>
        /// The dividers that stand between the subrooms of one audio configuration's room.
        /// </summary>
        private class sRoomDivStateTable
        {
            public sRoomDivStateTable(uint roomNumber, string subroomName, string configName)
            {
                RoomNumber = roomNumber;
                SubroomName = subroomName;
                ConfigName = configName;
            }

            public uint RoomNumber { get; }
            public string SubroomName { get; }
            public string ConfigName { get; }
            public CDivider[] DividerStates { get; set; }
        }

        internal RoomRConverter(EPPT2RoomRCommon common, CommandConverter commandConverter)
        {
            _Common = common;
            CommandConverter = commandConverter;
            BuildDeviceEndpointMapping();
        }

        internal EPPT2RoomRCommon E2RCommon
        {
            get { return _Common; }
        }

        internal CommandConverter CommandConverter { get; }

        internal CKernel Kernel { get; set; }

        #region Kernel to CSV

        internal bool ConvertToCSV(ref CVTable vtable, string csvDestinationPath, ref EPAT2RoomR.EErrorCodes error)
        {
            if (Kernel == null)
            {
                error = EPAT2RoomR.EErrorCodes.KernelIsNull;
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
            catch (Exception ex)
            {
                _Common.ThrowNotImplementedException("ConvertToCSV", ex.Message, LogLevel.Error);
                error = EPAT2RoomR.EErrorCodes.DestinationDirectoryCreationFailed;
                return false;
            }

            _EndPointRows.Clear();
            _MatrixRows.Clear();
            _RoomDividerState.Clear();
            uint roomNumber = 0;
            foreach (CPhysicalRoom room in Kernel.PhysicalRooms)
            {
                roomNumber++;
                foreach (CSubroom subroom in room.Subrooms)
                {
                    ParseAudioConfigurations(room, subroom.Name, subroom.ID, subroom.IsBaseSubroom, subroom.AudioConfigurations, vtable, roomNumber, ref error);
                }
            }

            try
            {
                WriteTable(Path.Combine(csvDestinationPath, _VBoxFileName), _VBoxTitle, _VBoxHeader, GetVBoxRows(vtable));
                foreach (CVTableDevice device in vtable.VTableDevice)
                {
                    if (device.VTablePlink != null && device.VTablePlink.Length > 0)
                    {
                        WriteTable(Path.Combine(csvDestinationPath, device.Name + _PlinkFileSuffix), _PlinkTitle, _PlinkHeader, GetPlinkRows(device));
                    }
                }
                foreach (KeyValuePair<string, List<string>> rows in _EndPointRows)
                {
                    WriteTable(Path.Combine(csvDestinationPath, rows.Key + _EndPointFileSuffix), _EndPointTitle, _EndPointHeader, rows.Value);
                }
                foreach (KeyValuePair<string, List<string>> rows in _MatrixRows)
                {
                    WriteTable(Path.Combine(csvDestinationPath, rows.Key + _MatrixFileSuffix), _MatrixTitle, _MatrixHeader, rows.Value);
                }
            }
            catch (Exception ex)
            {
                _Common.ThrowNotImplementedException("ConvertToCSV", ex.Message, LogLevel.Error);
                error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
                return false;
            }
            return true;
        }

        private static void WriteTable(string fileName, string title, string header, List<string> rows)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(title + _TableStart);
            sb.AppendLine(header);
            foreach (string row in rows)
            {
                sb.AppendLine(row);
            }
            sb.AppendLine(title + _TableEnd);
            File.WriteAllText(fileName, sb.ToString());
        }

        /// <summary>
        /// One row per box: the first model name that reads back as its device type, its serial
        /// number, link order, DID and label.
        /// </summary>
        private List<string> GetVBoxRows(CVTable vtable)
        {
            List<string> rows = new List<string>();
            foreach (CVTableDevice device in vtable.VTableDevice)
            {
                rows.Add(_Common.MyFormat("{0},{1},{2},{3},{4}", GetBoxModel(device.DeviceType), device.SerialNumber, device.GLinkOrder, device.IDNode.ObjectID, device.Name));
            }
            return rows;
        }

        private string GetBoxModel(ushort deviceType)
        {
            for (int model = 1; model <= 21; model++)
            {
                string name = _Common.MyFormat("TIMP-{0:000}", model);
                CVTableDevice device = new CVTableDevice();
                EPAT2RoomR.EErrorCodes error = EPAT2RoomR.EErrorCodes.None;
                ConvertVBoxLine("BOX MODEL", name, ref device, ref error);
                if (device.DeviceType == deviceType && device.DeviceType != 0)
                {
                    return name;
                }
            }
            return string.Empty;
        }

        private List<string> GetPlinkRows(CVTableDevice device)
        {
            List<string> rows = new List<string>();
            foreach (CVTablePlink plink in device.VTablePlink)
            {
                Tuple<ushort, ushort, ushort> epa = null;
                foreach (KeyValuePair<Tuple<ushort, ushort>, Tuple<Constants.EDataType, Constants.EDataType>> mapping in _Common._EndpointMapping)
                {
                    if ((uint)mapping.Value.Item1 == plink.Type && mapping.Key.Item2 == 0)
                    {
                        epa = new Tuple<ushort, ushort, ushort>(mapping.Key.Item1, 0, 0);
                        break;
                    }
                }
                rows.Add(_Common.MyFormat("{0},{1},{2},{3},{4},{5}", plink.Type, plink.SerialNumber, plink.PLinkOrder, epa == null ? 0 : epa.Item1, plink.ID, plink.Name));
            }
            return rows;
        }

        /// <summary>
        /// Adds a channel's end point rows: one for each property the EPA property mapping gives
        /// for the channel's own type and that the channel holds a value for.
        /// </summary>
        private bool ParseEndPoints(string configName, CRoomRObj[] channels, ref EPAT2RoomR.EErrorCodes error)
        {
            foreach (CRoomRObj channel in channels)
            {
                try
                {
                    CLocationID location = channel.LocationID;
                    CIDNode node = location.IDNode[location.Count - 1];
                    uint did = _Common.GetFwDidFromModelID(location.IDNode[0].ObjectID, Kernel);
                    foreach (KeyValuePair<Tuple<Constants.EDataType, Constants.EDataType, uint, uint>, Tuple<ushort, ushort, ushort>> mapping in _Common._PropertyMappingR2E)
                    {
                        if ((uint)mapping.Key.Item1 != node.Type || (uint)mapping.Key.Item2 != node.Type)
                        {
                            continue;
                        }
                        object value = channel.GetValue(location, mapping.Key.Item3);
                        if (value == null)
                        {
                            continue;
                        }
                        decimal sepn = _Common.GetSystemNumbering(did, mapping.Value.Item1, node.ObjectID + 1);
                        AddRow(_EndPointRows, configName, _Common.MyFormat("{0},{1},{2},{3},{4}", mapping.Value.Item1, sepn, mapping.Value.Item2, mapping.Value.Item3, Convert.ToString(value is bool ? (object)((bool)value ? 1 : 0) : value, CultureInfo.InvariantCulture)));
                    }
                }
                catch (Exception ex)
                {
                    _Common.ThrowNotImplementedException("ParseEndPoints", ex.Message, LogLevel.Error);
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }
            return true;
        }

        private static void AddRow(Dictionary<string, List<string>> table, string configName, string row)
        {
            if (!table.ContainsKey(configName))
            {
                table.Add(configName, new List<string>());
            }
            table[configName].Add(row);
        }

        /// <summary>
        /// A crosspoint becomes a matrix row through the matrix command's EPA copy; one whose ends
        /// resolve only to group names has no row.
        /// </summary>
        private bool ParseCrosspoints(CPhysicalRoom room, string subroomName, string configName, CCrosspoint[] crosspoints, ref EPAT2RoomR.EErrorCodes error)
        {
            foreach (CCrosspoint crosspoint in crosspoints)
            {
                try
                {
                    CMatrixCmd matrix = new CMatrixCmd();
                    matrix.MatrixCmdType = (byte)EPATimpProtocol_V3.Constants.EMatrixCommands.EChangeCrosspoint;
                    matrix.Crosspoint = crosspoint;
                    matrix.UseMute = true;
                    matrix.UseAttenuation = true;
                    EPATimpProtocol_V3.CMTXCmd e = new EPATimpProtocol_V3.CMTXCmd();
#pragma warning disable 612
                    _Common.CopyRoomRCmdToEPACmd(matrix, ref e, Kernel);
#pragma warning restore 612
                    if (e.MTX.MTX_EPTI != 0 && e.MTX.MTX_EPTO != 0)
                    {
                        AddRow(_MatrixRows, configName, _Common.MyFormat("{0},{1},{2},{3},{4},{5},{6}", e.MTX.MTX_EPTI, e.MTX.MTX_EPNI, e.MTX.MTX_EPTO, e.MTX.MTX_EPNO, e.MTX.MTX_CPE, e.MTX.MTX_CPAT, e.MTX.MTX_CPAV));
                    }
                }
                catch (Exception ex)
                {
                    _Common.ThrowNotImplementedException("ParseCrosspoints", ex.Message, LogLevel.Error);
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }
            return true;
        }

        private bool ParseBasicMicrophones(string subroomName, string configName, CBasicMicrophone[] objs, ref EPAT2RoomR.EErrorCodes error)
        {
            return ParseEndPoints(configName, objs, ref error);
        }

        private bool ParseBeamFormingMicrophones(string subroomName, string configName, CBeamFormingMicrophone[] objs, ref EPAT2RoomR.EErrorCodes error)
        {
            return ParseEndPoints(configName, objs, ref error);
        }

        /// <summary>
        /// Custom events, like custom output reference settings, hold no property that the EPA
        /// property mapping names, so they add no end point row.
        /// </summary>
        private bool ParseCustomEvents(string subroomName, string configName, CConvergeMatrixEvent[] objs, CVTable vtable, ref EPAT2RoomR.EErrorCodes error)
        {
            return true;
        }

        private bool ParseDanteInput(string subroomName, string configName, CDanteInput[] objs, ref EPAT2RoomR.EErrorCodes error)
        {
            return ParseEndPoints(configName, objs, ref error);
        }

        private bool ParseDanteOutput(string subroomName, string configName, CDanteOutput[] objs, ref EPAT2RoomR.EErrorCodes error)
        {
            return ParseEndPoints(configName, objs, ref error);
        }

        private bool ParseEventActions(string subroomName, string configName, CEventAction[] objs, ref EPAT2RoomR.EErrorCodes error)
        {
            return ParseEndPoints(configName, objs, ref error);
        }

        private bool ParseFaders(string subroomName, string configName, CFader[] objs, ref EPAT2RoomR.EErrorCodes error)
        {
            return ParseEndPoints(configName, objs, ref error);
        }

        private bool ParseMicrophones(string subroomName, string configName, CMicrophone[] objs, ref EPAT2RoomR.EErrorCodes error)
        {
            return ParseEndPoints(configName, objs, ref error);
        }

        private bool ParseStandardMicrophones(string subroomName, string configName, CStandardMicrophone[] objs, ref EPAT2RoomR.EErrorCodes error)
        {
            return ParseEndPoints(configName, objs, ref error);
        }

        private bool ParseGatingGroupPropsObjs(string subroomName, string configName, CGatingGroupProps[] objs, ref EPAT2RoomR.EErrorCodes error)
        {
            return ParseEndPoints(configName, objs, ref error);
        }

        private bool ParseInputs(string subroomName, string configName, CInput[] objs, ref EPAT2RoomR.EErrorCodes error)
        {
            return ParseEndPoints(configName, objs, ref error);
        }

        private bool ParseOutputGRs(string subroomName, string configName, COutputGR[] objs, ref EPAT2RoomR.EErrorCodes error)
        {
            return ParseEndPoints(configName, objs, ref error);
        }

        private bool ParseOutputs(string subroomName, string configName, COutput[] objs, ref EPAT2RoomR.EErrorCodes error)
        {
            return ParseEndPoints(configName, objs, ref error);
        }

        private bool ParseSpeakerOutputs(string subroomName, string configName, CSpeakerOutput[] objs, ref EPAT2RoomR.EErrorCodes error)
        {
            return ParseEndPoints(configName, objs, ref error);
        }

        private bool ParseProcBlocks(string subroomName, string configName, CProcBlock[] objs, ref EPAT2RoomR.EErrorCodes error)
        {
            return ParseEndPoints(configName, objs, ref error);
        }

        private bool ParseTelcoReceives(string subroomName, string configName, CTelcoReceive[] objs, ref EPAT2RoomR.EErrorCodes error)
        {
            return ParseEndPoints(configName, objs, ref error);
        }

        private bool ParseTelcoTransmits(string subroomName, string configName, CTelcoTransmit[] objs, ref EPAT2RoomR.EErrorCodes error)
        {
            return ParseEndPoints(configName, objs, ref error);
        }

        private bool ParseUsbReceives(string subroomName, string configName, CUsbReceive[] objs, ref EPAT2RoomR.EErrorCodes error)
        {
            return ParseEndPoints(configName, objs, ref error);
        }

        private bool ParseUsbTransmits(string subroomName, string configName, CUsbTransmit[] objs, ref EPAT2RoomR.EErrorCodes error)
        {
            return ParseEndPoints(configName, objs, ref error);
        }

        private bool ParseVoipReceives(string subroomName, string configName, CVoipReceive[] objs, ref EPAT2RoomR.EErrorCodes error)
        {
            return ParseEndPoints(configName, objs, ref error);
        }

        private bool ParseVoipTransmits(string subroomName, string configName, CVoipTransmit[] objs, ref EPAT2RoomR.EErrorCodes error)
        {
            return ParseEndPoints(configName, objs, ref error);
        }

        private bool ParseOutputRefProps(string subroomName, string configName, COutputRefProps[] objs, ref EPAT2RoomR.EErrorCodes error)
        {
            return ParseEndPoints(configName, objs, ref error);
        }

        private bool ParseOutputRefCustomProps(string subroomName, string configName, COutputRefCustomProps[] objs, ref EPAT2RoomR.EErrorCodes error)
        {
            return true;
        }

        /// <summary>
        /// An atomic subroom has no dividers inside it; any other stands among all its room's
        /// dividers.
        /// </summary>
        private CDivider[] GetDividerStates(CPhysicalRoom room, uint subroomID, bool isAtomicSubroom)
        {
            return isAtomicSubroom ? new CDivider[0] : room.Dividers;
        }

        /// <summary>
        /// A box model that has VoIP receive endpoints (code 5) carries VoIP faders.
        /// </summary>
        private bool IsVoipDevice(ushort deviceType)
        {
            Tuple<EDevices, ushort> key = new Tuple<EDevices, ushort>((EDevices)deviceType, 5);
            return _DeviceEndpointCountMapping.ContainsKey(key) && _DeviceEndpointCountMapping[key] > 0;
        }

        #endregion Kernel to CSV

        #region CSV to RoomR packets

        internal bool ConvertLiveValues(string directoryToFileSet, ref List<C1Packet.SPacket> commands, ref EPAT2RoomR.EErrorCodes error, ref CVTableCmd vtableCmd)
        {
            error = EPAT2RoomR.EErrorCodes.None;
            if (!Directory.Exists(directoryToFileSet))
            {
                error = EPAT2RoomR.EErrorCodes.FileDoesNotExist;
                return false;
            }

            List<Tuple<string, string, List<string>>> tables = new List<Tuple<string, string, List<string>>>();
            try
            {
                foreach (string file in Directory.GetFiles(directoryToFileSet))
                {
                    GetTablesFromFile(file, tables);
                }
            }
            catch (Exception ex)
            {
                _Common.ThrowNotImplementedException("ConvertLiveValues", ex.Message, LogLevel.Error);
                error = EPAT2RoomR.EErrorCodes.FileReadFailed;
                return false;
            }

            // The saved endpoint values of an earlier read are dropped.
            _Common._Microphones.Remove(_Live);
            _Common._SRMicrophones.Remove(_Live);
            _Common._BeamFormingMicrophones.Remove(_Live);
            _Common._Outputs.Remove(_Live);
            _Common._Speakers.Remove(_Live);
            _Common._VirtualRefs.Remove(_Live);
            _Common._Crosspoints.Remove(_Live);

            bool retVal = true;
            List<CVTableDevice> devices = new List<CVTableDevice>();
            foreach (Tuple<string, string, List<string>> table in tables)
            {
                if (table.Item1 == _VBoxTitle)
                {
                    for (int i = 1; i < table.Item3.Count; i++)
                    {
                        CVTableDevice device = new CVTableDevice();
                        retVal &= ConvertVBoxLine(table.Item3[0], table.Item3[i], ref device, ref error);
                        devices.Add(device);
                    }
                }
            }
            foreach (Tuple<string, string, List<string>> table in tables)
            {
                if (table.Item1 == _PlinkTitle)
                {
                    CVTableDevice box = devices.Find(d => table.Item2 == d.Name + _PlinkFileSuffix);
                    List<CVTablePlink> plinks = new List<CVTablePlink>();
                    for (int i = 1; i < table.Item3.Count; i++)
                    {
                        CVTablePlink plink = new CVTablePlink();
                        retVal &= ConvertPlinkLine(table.Item3[0], table.Item3[i], ref plink, ref error);
                        plinks.Add(plink);
                    }
                    if (box != null)
                    {
                        box.VTablePlink = plinks.ToArray();
                    }
                }
            }

            if (vtableCmd == null)
            {
                vtableCmd = new CVTableCmd();
            }
            CVTable vtable = new CVTable();
            // Setting the count makes a new device array, so it comes first.
            vtable.Count = (ushort)devices.Count;
            vtable.VTableDevice = devices.ToArray();
            vtableCmd.VTable = vtable;
            commands.Add(vtableCmd.GetPacketData());

            foreach (Tuple<string, string, List<string>> table in tables)
            {
                for (int i = 1; i < table.Item3.Count; i++)
                {
                    switch (table.Item1)
                    {
                        case _EndPointTitle:
                            retVal &= ConvertEPLine(vtable, table.Item3[i], ref commands, ref error);
                            break;
                        case _MatrixTitle:
                            retVal &= ConvertMtxLine(vtable, table.Item3[i], ref commands, ref error);
                            break;
                        case _StackTitle:
                            retVal &= ConvertStackLine(vtable, table.Item3[i], ref commands, ref error);
                            break;
                        case _VoipTitle:
                            retVal &= ConvertVoipLine(vtable, table.Item3[i], ref commands, ref error);
                            break;
                    }
                }
            }
            if (!retVal && error == EPAT2RoomR.EErrorCodes.None)
            {
                error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
            }
            return retVal;
        }

        /// <summary>
        /// Adds each table of a file as its title, the file's name and its lines, the column line
        /// first.
        /// </summary>
        private static void GetTablesFromFile(string file, List<Tuple<string, string, List<string>>> tables)
        {
            List<string> lines = null;
            string title = null;
            foreach (string line in File.ReadAllLines(file))
            {
                if (lines == null)
                {
                    if (line.EndsWith(_TableStart, StringComparison.Ordinal))
                    {
                        title = line.Substring(0, line.Length - _TableStart.Length);
                        lines = new List<string>();
                    }
                }
                else if (line == title + _TableEnd)
                {
                    tables.Add(new Tuple<string, string, List<string>>(title, Path.GetFileName(file), lines));
                    lines = null;
                }
                else if (line.Trim().Length > 0)
                {
                    lines.Add(line);
                }
            }
        }

        #endregion CSV to RoomR packets
    }
}
