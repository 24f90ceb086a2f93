/*
 * Converts a directory of exported CSV files into the in-memory device table and kernel model, and
 * collects protocol commands for the caller. Every file is read recursively, and each block
 * between a "TABLE - START" line and a "TABLE - END" line becomes one table tagged with a device
 * name taken from the file name. CSVtoKernel consumes the tables in a fixed order: the VBOX table
 * builds device entries, PLINK tables attach link lists to devices, and ROOM tables yield room
 * commands and active flags. Every remaining table is then routed by its title to a handler that
 * writes kernel values, records crosspoints or appends commands. Endpoint and matrix rows also
 * fill the shared "live" lists on E2RCommon, which the final reference pass reads to build
 * reference crosspoint commands.
 */
using ZenteZo;
using RmrProtocol_V10;
using Constants = RmrProtocol_V10.Constants;
using C1Packet = RmrProtocol_V10.C1Packet;
using Slf;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace CyviVia
{
    /// <summary>
    /// Kernel and VTable are assigned at the start of CSVtoKernel and read by every private
    /// handler, so the handlers only work inside that call, after those properties are set.
    /// </summary>
    class RoomRConverter2
    {
        /// <summary>
        /// Each member is a single bit, so CSVtoKernel can OR in every kind of table it converted.
        /// Only the EndPointCommands and MatrixCommands bits are tested afterwards, to decide
        /// whether the reference pass runs, and GetReferenceCommands adds the ReferenceCommands
        /// bit.
        /// </summary>
        [Flags]
        private enum EConvertTypes
        {
            None                  = 0x0000,
            VBoxTable             = 0x0001,
            SystemNumbering       = 0x0002,
            PLinkTable            = 0x0004,
            RoomCommands          = 0x0008,
            EndPointCommands      = 0x0010,
            MatrixCommands        = 0x0020,
            BoxCommands           = 0x0040,
            StackCommands         = 0x0080,
            VoipCommands          = 0x0100,
            ReferenceCommands     = 0x0200,
            DanteCommands         = 0x0400,
            NetworkPort           = 0x0800,
            GatingGroupCommands   = 0x1000
        }

        #region properties

        /// <summary>
        /// Shared helper used for lookups, logging and the "live" dictionaries (_VirtualRefs,
        /// _Microphones, _Outputs, _Speakers and others). This class adds and replaces entries in
        /// those dictionaries but never removes them, so they hold whatever earlier calls stored.
        /// </summary>
        private EPPT2RoomRCommon E2RCommon { get; set; }

        /// <summary>
        /// Turns EPA data streams, built here from room rows and stored virtual-reference
        /// crosspoint rows, into IRCommand objects that are appended to the caller's command list.
        /// </summary>
        private CommandConverter CmdConverter { get; set; }

        /// <summary>
        /// Device table. GetVBoxData creates it when the caller passed null. The PLINK, VOIP,
        /// matrix and endpoint handlers read it to locate devices.
        /// </summary>
        private CVTable VTable { get; set; }

        /// <summary>
        /// Model that receives converted values. It must hold PhysicalRooms before conversion
        /// starts, because the room, endpoint, matrix and reference steps enumerate its subrooms
        /// and configurations.
        /// </summary>
        private CKernel Kernel { get; set; }

        #endregion


        #region constructors

        /// <summary>
        /// Only stores the collaborators. Kernel and VTable stay unset until CSVtoKernel assigns
        /// them from its ref arguments.
        /// </summary>
        public RoomRConverter2(EPPT2RoomRCommon common, CommandConverter commandConverter)
        {
            E2RCommon = common;
            CmdConverter = commandConverter;
        }

        #endregion


        #region Public methods

        /// <summary>
        /// Returns true only when every handler that ran reported success, because each result is
        /// combined into success. For example, a VBOX success, one failing PLINK table and
        /// successful remaining tables give false. error is reset to None on entry and passed by
        /// ref to each handler. kernel and vtable are written back at the end, so a VTable created
        /// during the VBOX step reaches the caller.
        /// </summary>
        public bool CSVtoKernel(string csvDirectory, ref CKernel kernel, ref CVTable vtable,
                                ref List<IRCommand> cmds, ref EPAT2RoomR.EErrorCodes error)
        {
            bool success = true;
            error = EPAT2RoomR.EErrorCodes.None;

            EConvertTypes converted = EConvertTypes.None;
            bool softwareVrefsCleared = false;

            // A timestamped progress message at DEBUG level. The same pattern follows each step so
            // the time spent per table kind can be read from the log.
            E2RCommon.ThrowNotImplementedException("CSVtoKernel", string.Format("Enter method. {0}", DateTime.Now.ToString()), LogLevel.DEBUG);

            // Handlers read the model only through these properties, so both must be set before
            // any table is converted.
            Kernel = kernel;
            VTable = vtable;

            // Each tuple holds the device name from the file name (Item1) and the full table text,
            // including its START and END lines and line breaks (Item2).
            List<Tuple<string, string>> tables = new List<Tuple<string, string>>();
            GetTables(csvDirectory, tables);

            E2RCommon.ThrowNotImplementedException("CSVtoKernel", string.Format("Done getting tables. {0}", DateTime.Now.ToString()), LogLevel.DEBUG);

            // GetVboxTable removes every VBOX block from the list and returns one block's text, or
            // an empty string when there is none. With no VBOX block, VTable stays as the caller
            // passed it.
            string tableToConvert = GetVboxTable(ref tables);
            if (tableToConvert.Length > 0)
            {
                // The PLINK step that follows reads VTable.VTableDevice, so the device table has
                // to exist by then, either passed in by the caller or built here.
                success = GetVBoxData(tableToConvert, ref error);
                converted |= EConvertTypes.VBoxTable;

                E2RCommon.ThrowNotImplementedException("CSVtoKernel", string.Format("Done translating vtable table. {0}", DateTime.Now.ToString()), LogLevel.DEBUG);
            }

            // Receives the Item1 device name of each PLINK block as GetPlinkTable removes it, so
            // every block's rows are attached to the device that its file name names.
            string deviceName = string.Empty;
            // Each GetPlinkTable call removes exactly one PLINK block, and the loop ends on the
            // first call that returns an empty string. With three PLINK blocks there are three
            // conversions and a fourth call that ends the loop.
            do 
            {
                tableToConvert = GetPlinkTable(ref tables, ref deviceName);
                if (tableToConvert.Length > 0)
                {
                    success &= GetPlinkEntries(tableToConvert, deviceName, ref error);
                    converted |= EConvertTypes.PLinkTable;

                    E2RCommon.ThrowNotImplementedException("CSVtoKernel", string.Format("Done translating plink table. {0}", DateTime.Now.ToString()), LogLevel.DEBUG);
                }
            } while (tableToConvert != string.Empty);

            //Get room tables first
            for (int i = tables.Count - 1; i >= 0; --i)
            {
                // The title is the text before the first '-'. For "ROOM CONFIGURATION TABLE -
                // START" that is "ROOM CONFIGURATION TABLE ". Every block holds "TABLE - START",
                // so a '-' always exists. The loop runs backwards so that RemoveAt does not shift
                // entries it has yet to visit.
                string tableName = tables[i].Item2.Substring(0, tables[i].Item2.IndexOf('-', 0));
                if (tableName.Contains("ROOM"))
                {
                    // Room tables run before all other kinds because the ROOM CONFIGURATION ACTIVE
                    // table sets the IsActive flags that the endpoint, matrix and reference steps
                    // rely on when choosing which configurations to write.
                    success &= GetRoomCommands(tables[i].Item2, ref cmds, ref error);
                    tables.RemoveAt(i);
                    converted |= EConvertTypes.RoomCommands;

                    E2RCommon.ThrowNotImplementedException("CSVtoKernel", string.Format("Done translating room tables. {0}", DateTime.Now.ToString()), LogLevel.DEBUG);
                }
            }

            // Each branch is combined into success, so the value returned reports every
            // conversion that ran. The first matching table name decides the branch.
            foreach (Tuple<string, string> t2 in tables)
            {
                // The remaining tables are visited in the order they were read, with the VBOX,
                // PLINK and ROOM tables already removed.
                string liveValues = t2.Item2;

                // The title is derived the same way as in the room loop. The branches below test
                // it with Contains in a fixed order, so a title that contains two keywords goes to
                // the earlier branch.
                string tableName = liveValues.Substring(0, liveValues.IndexOf('-', 0));

                //endpoints
                if (tableName.Contains("END POINT"))
                {
                    // Endpoint rows either update the shared live lists of references,
                    // microphones, outputs and speakers, or write values into the kernel or the
                    // active configurations.
                    success &= GetEndPointCommands(liveValues, ref error);
                    converted |= EConvertTypes.EndPointCommands;

                    E2RCommon.ThrowNotImplementedException("CSVtoKernel", string.Format("Done translating end point table. {0}", DateTime.Now.ToString()), LogLevel.DEBUG);
                }
                //crosspoints
                else if (tableName.Contains("MATRIX"))
                {
                    // The crosspoints of active configurations are cleared once, before the first
                    // MATRIX table, so several MATRIX tables add to one another instead of each
                    // clearing the rows of the one before.
                    if (!softwareVrefsCleared)
                    {
                        ClearActiveCrosspoints();
                        softwareVrefsCleared = true;
                    }

                    // Matrix rows either become crosspoints in the active configuration or, when
                    // no active configuration holds both ends, commands appended to cmds.
                    success &= GetMatrixCommands(liveValues, ref cmds, ref error);
                    converted |= EConvertTypes.MatrixCommands;

                    E2RCommon.ThrowNotImplementedException("CSVtoKernel", string.Format("Done translating matrix table. {0}", DateTime.Now.ToString()), LogLevel.DEBUG);
                }
                //boxes
                else if (tableName.Contains("BOX") && !tableName.Contains("VBOX"))
                {
                    // The "BOX" test excludes titles containing "VBOX". Item1, the device name
                    // from the file name, tells ConvertBoxLine which box the values belong to.
                    success &= GetBoxCommands(t2.Item1, liveValues, ref error);
                    converted |= EConvertTypes.BoxCommands;

                    E2RCommon.ThrowNotImplementedException("CSVtoKernel", string.Format("Done translating box table. {0}", DateTime.Now.ToString()), LogLevel.DEBUG);
                }
                //stacks
                else if (tableName.Contains("STACK"))
                {
                    // Stack rows write into Kernel.StackSettingsObj when a property mapping exists
                    // for the row.
                    success &= GetStackCommands(liveValues, ref error);
                    converted |= EConvertTypes.StackCommands;

                    E2RCommon.ThrowNotImplementedException("CSVtoKernel", string.Format("Done translating stack table. {0}", DateTime.Now.ToString()), LogLevel.DEBUG);
                }
                //voip
                else if (tableName.Contains("VOIP"))
                {
                    // Each VOIP row is applied to every device in VTable that IsVoipDevice
                    // accepts.
                    success &= GetVoipCommands(liveValues, ref error);
                    converted |= EConvertTypes.VoipCommands;

                    E2RCommon.ThrowNotImplementedException("CSVtoKernel", string.Format("Done translating voip table. {0}", DateTime.Now.ToString()), LogLevel.DEBUG);
                }               
                //dante
                else if (tableName.Contains("DANTE"))
                {
                    // These rows produce set-value commands for the named device rather than
                    // direct kernel writes, so cmds is passed along.
                    success &= GetDanteCommands(t2.Item1, liveValues, ref cmds, ref error);
                    converted |= EConvertTypes.DanteCommands;

                    E2RCommon.ThrowNotImplementedException("CSVtoKernel", string.Format("Done translating dante table. {0}", DateTime.Now.ToString()), LogLevel.DEBUG);
                }
                //network port
                else if (tableName.Contains("NETWORK PORT"))
                {
                    // The first column of each row picks an Ethernet value set on the device named
                    // in Item1, and the remaining columns are written to it.
                    success &= GetNetworkPortData(t2.Item1, liveValues, ref error);
                    converted |= EConvertTypes.NetworkPort;

                    E2RCommon.ThrowNotImplementedException("CSVtoKernel", string.Format("Done translating network port table. {0}", DateTime.Now.ToString()), LogLevel.DEBUG);
                }
                //gating group
                else if (tableName.Contains("GATING GROUP"))
                {
                    // Values that are not numbers are resolved as microphone channel names, so the
                    // room configurations already in the kernel must hold those channels.
                    success &= GetGatingGroupCommands(t2.Item1, liveValues, ref error);
                    converted |= EConvertTypes.GatingGroupCommands;

                    E2RCommon.ThrowNotImplementedException("CSVtoKernel", string.Format("Done translating gating group table. {0}", DateTime.Now.ToString()), LogLevel.DEBUG);
                }
            }

            //virtual reference
            if ((converted & EConvertTypes.EndPointCommands) == EConvertTypes.EndPointCommands ||
                (converted & EConvertTypes.MatrixCommands) == EConvertTypes.MatrixCommands)
            {
                // The reference pass runs only when endpoint or matrix tables were converted,
                // since those fill the live lists it reads. Reference arrays of active
                // configurations are emptied first.
                ClearActiveReferenceCrosspoints();
                // converted is passed by ref so the pass can add the ReferenceCommands bit.
                success &= GetReferenceCommands(ref cmds, ref error, ref converted);

                E2RCommon.ThrowNotImplementedException("CSVtoKernel", string.Format("Done translating vrefs. {0}", DateTime.Now.ToString()), LogLevel.DEBUG);
            }

            // The working model goes back through the ref parameters. This matters when
            // GetVBoxData created a new VTable.
            vtable = VTable;
            kernel = Kernel;

            return success;
        }

        #endregion


        #region Private methods

        #region General

        /// <summary>
        /// Walks the directory tree depth first. Each subdirectory is handled at the point where
        /// its entry appears in the listing, so its tables sit between the tables of its sibling
        /// files.
        /// </summary>
        private void GetTables(string directoryToFileSet, List<Tuple<string, string>> tables)
        {
            // Both files and subdirectories are returned here, so the attribute test below decides
            // between recursion and reading.
            string[] files = Directory.GetFileSystemEntries(directoryToFileSet);

            foreach (string file in files)
            {
                if ((File.GetAttributes(file) & FileAttributes.Directory) == FileAttributes.Directory)
                {
                    GetTables(file, tables);
                }
                else
                {
                    GetTablesFromFile(file, tables);
                }
            }
        }

        /// <summary>
        /// A small state machine. Lines are ignored until one contains "TABLE - START". From then
        /// on every line is appended, with Environment.NewLine, up to and including the first line
        /// that contains "TABLE - END", and the block is then added. A block still open at end of
        /// file is not added. Blocks completed before an exception stay in the list.
        /// </summary>
        private void GetTablesFromFile(string file, List<Tuple<string, string>> tables)
        {
            string tableToAdd = string.Empty;
            bool foundTable = false;

            // Empty when the file name does not match the bracket pattern. Tables from that file
            // then carry an empty device name.
            string devName = GetDeviceNameFromFileName(Path.GetFileName(file));

            StreamReader reader = null;
            try
            {
                reader = File.OpenText(file);
                while (!reader.EndOfStream)
                {
                    string line = reader.ReadLine();
                    if (!foundTable)
                    {
                        if (line.Contains("TABLE - START"))
                        {
                            tableToAdd += line + Environment.NewLine;
                            foundTable = true;
                        }
                    }
                    else
                    {
                        tableToAdd += line + Environment.NewLine;
                        if (line.Contains("TABLE - END"))
                        {
                            foundTable = false;
                            tables.Add(new Tuple<string, string>(devName, tableToAdd));
                            tableToAdd = string.Empty;
                        }
                    }
                }
            }
            catch(Exception e)
            {
                // The exception is logged at ERROR level and not rethrown from here, so GetTables
                // moves on to the next file.
                E2RCommon.ThrowNotImplementedException("GetTablesFromFile", EPPT2RoomRCommon.MyFormat("Exception {0}", e.Message), LogLevel.ERROR);
            }
            finally
            {
                // The reader is closed on both the normal and the exception path.
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// The name has to start with bracketed text followed by word characters, a dot and word
        /// characters. "[Room1]live.csv" gives "Room1". The group is greedy, so "[a][b]x.csv" gives
        /// "a][b". A name such as "live.csv" does not match and gives an empty string.
        /// </summary>
        private string GetDeviceNameFromFileName(string fileName)
        {
            string devName = string.Empty;

            Regex theRegex = new Regex(@"^\[(?<deviceName>.*)\]\w+\.\w+");

            if (theRegex.IsMatch(fileName))
            {
                devName = theRegex.Match(fileName).Result("${deviceName}");
            }

            return devName;
        }

        #endregion


        #region VBOX

        /// <summary>
        /// Scans from the end of the list and removes every table whose text before "START"
        /// contains "VBOX". The returned text is overwritten on each match, so the block with the
        /// lowest index wins. With matches at indices 4 and 1, index 1's text is returned and both
        /// are removed.
        /// </summary>
        private string GetVboxTable(ref List<Tuple<string, string>> tables)
        {
            string vBoxLiveValues = string.Empty;

            for (int i = tables.Count - 1; i >= 0; --i)
            {
                // Each table contains "START" by construction, so IndexOf is never -1 here.
                string tableName = tables[i].Item2.Substring(0, tables[i].Item2.IndexOf("START", 0));
                if (tableName.Contains("VBOX"))
                {
                    if (vBoxLiveValues != tables[i].Item2)
                    {
                        vBoxLiveValues = tables[i].Item2;
                    }
                    //found match, remove item from the list of tables
                    tables.RemoveAt(i);
                }
            }

            return vBoxLiveValues;
        }

        private bool GetVBoxData(string vboxLiveValues, ref EPAT2RoomR.EErrorCodes error)
        {
            bool success = true;
            string[] vBoxLiveTable = vboxLiveValues.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            // This subtracts the title, the header and the END line. Blank lines are already gone
            // because of RemoveEmptyEntries.
            int numDevices = (vBoxLiveTable.Length - 3);
            //already initialized the protocol
            if (VTable == null)
            {
                // A new table is created only when none was passed in. An existing VTable keeps
                // its device array, and rows are written into it by position.
                VTable = new CVTable
                {
                    VTableDevice = new CVTableDevice[numDevices],
                    Count = (byte)numDevices
                };
            }

            for (int i = 0; i < numDevices && success; ++i)
            {
                if (vBoxLiveTable[i + 2].Contains("END"))
                {
                    break;
                }

                //now fill in the [i] of the vtable
                if (VTable.VTableDevice.Count() < 1)
                {
                    VTable.VTableDevice = new CVTableDevice[numDevices];
                }

                //allocate the object if it does not exist.
                if (VTable.VTableDevice[i] == null)
                {
                    VTable.VTableDevice[i] = new CVTableDevice();
                }

                //have all of the data for the device. we can convert this line into a CVTableDevice
                success = ConvertVBoxLine(vBoxLiveTable[1], vBoxLiveTable[i + 2], ref VTable.VTableDevice[i], ref error);
            }

            return success;
        }

        /// <summary>
        /// Columns are matched by header text, not by fixed position, so columns may appear in any
        /// order. Header and row are split on bare commas with no quoting, and the row needs at
        /// least as many fields as the header. Unknown headers and unknown models are logged at
        /// ERROR level and skipped. The method returns true in every case.
        /// </summary>
        private bool ConvertVBoxLine(string header, string row, ref CVTableDevice device, ref EPAT2RoomR.EErrorCodes error)
        {
            bool success = true;
            string[] lineData = row.Split(new char[] { ',' });
            string[] headerItems = header.Split(new char[] {','});


            E2RCommon.ThrowNotImplementedException("ConvertVBoxLine", string.Format("Converting line {0}", row), LogLevel.DEBUG);
            for (int i = 0; i < headerItems.Length; ++i)
            {
                switch (headerItems[i])
                {
                    case "BOX MODEL":
                    case "MODEL":
                        // Maps the model string to three type fields. Most models set DeviceType,
                        // IDNode.Type and OriginalType to the same constant, and several strings
                        // share one constant, such as TIMP-001 and TIMP-005. An unknown model
                        // leaves all three fields unchanged.
                        switch (lineData[i])
                        {
                            case "TIMP-001":
                                device.DeviceType = (ushort)Constants.EDataType.DEVICE_ID_TIMP017;
                                device.IDNode.Type = (uint)Constants.EDataType.DEVICE_ID_TIMP017;
                                device.OriginalType = (uint)Constants.EDataType.DEVICE_ID_TIMP017;
                                break;

                            case "TIMP-002":
                                device.DeviceType = (ushort)Constants.EDataType.DEVICE_ID_TIMP018;
                                device.IDNode.Type = (uint)Constants.EDataType.DEVICE_ID_TIMP018;
                                device.OriginalType = (uint)Constants.EDataType.DEVICE_ID_TIMP018;
                                break;

                            case "TIMP-003":
                                device.DeviceType = (ushort)Constants.EDataType.DEVICE_ID_TIMP013;
                                device.IDNode.Type = (uint)Constants.EDataType.DEVICE_ID_TIMP013;
                                device.OriginalType = (uint)Constants.EDataType.DEVICE_ID_TIMP013;
                                break;

                            case "TIMP-004":
                                device.DeviceType = (ushort)Constants.EDataType.DEVICE_ID_TIMP013; //TIMP-004 means IO 16x16  not device type TIMP016
                                device.IDNode.Type = (uint)Constants.EDataType.DEVICE_ID_TIMP013;
                                device.OriginalType = (uint)Constants.EDataType.DEVICE_ID_TIMP013;
                                break;

                            case "TIMP-005":
                                device.DeviceType = (ushort)Constants.EDataType.DEVICE_ID_TIMP017;
                                device.IDNode.Type = (uint)Constants.EDataType.DEVICE_ID_TIMP017;
                                device.OriginalType = (uint)Constants.EDataType.DEVICE_ID_TIMP017;
                                break;

                            case "TIMP-006":
                                device.DeviceType = (ushort)Constants.EDataType.DEVICE_ID_TIMP018;
                                device.IDNode.Type = (uint)Constants.EDataType.DEVICE_ID_TIMP018;
                                device.OriginalType = (uint)Constants.EDataType.DEVICE_ID_TIMP018;
                                break;

                            case "TIMP-010":
                                device.DeviceType = (ushort)Constants.EDataType.DEVICE_ID_TIMP011;
                                device.IDNode.Type = (uint)Constants.EDataType.DEVICE_ID_TIMP011;
                                device.OriginalType = (uint)Constants.EDataType.DEVICE_ID_TIMP011;
                                break;

                            case "TIMP-011":
                                device.DeviceType = (ushort)Constants.EDataType.DEVICE_ID_TIMP012;
                                device.IDNode.Type = (uint)Constants.EDataType.DEVICE_ID_TIMP012;
                                device.OriginalType = (uint)Constants.EDataType.DEVICE_ID_TIMP012;
                                break;

                            case "TIMP-012":
                                device.DeviceType = (ushort)Constants.EDataType.DEVICE_ID_TIMP013;
                                device.IDNode.Type = (uint)Constants.EDataType.DEVICE_ID_TIMP013;
                                device.OriginalType = (uint)Constants.EDataType.DEVICE_ID_TIMP013;
                                break;

                            case "TIMP-013":
                                device.DeviceType = (ushort)Constants.EDataType.DEVICE_ID_TIMP016;
                                device.IDNode.Type = (uint)Constants.EDataType.DEVICE_ID_TIMP016;
                                device.OriginalType = (uint)Constants.EDataType.DEVICE_ID_TIMP016;
                                break;

                            // Here OriginalType differs from the other two fields: the device type
                            // is TIMP027 while OriginalType is TIMP017.
                            case "TIMP-014":
                                device.DeviceType = (ushort)Constants.EDataType.DEVICE_ID_TIMP027;
                                device.IDNode.Type = (uint)Constants.EDataType.DEVICE_ID_TIMP027;
                                device.OriginalType = (uint)Constants.EDataType.DEVICE_ID_TIMP017;
                                break;

                            // As for TIMP-014, OriginalType (TIMP018) differs from DeviceType and
                            // IDNode.Type (TIMP028).
                            case "TIMP-015":
                                device.DeviceType = (ushort)Constants.EDataType.DEVICE_ID_TIMP028;
                                device.IDNode.Type = (uint)Constants.EDataType.DEVICE_ID_TIMP028;
                                device.OriginalType = (uint)Constants.EDataType.DEVICE_ID_TIMP018;
                                break;

                            case "TIMP-016":
                                device.DeviceType = (ushort)Constants.EDataType.DEVICE_ID_TIMP021;
                                device.IDNode.Type = (uint)Constants.EDataType.DEVICE_ID_TIMP021;
                                device.OriginalType = (uint)Constants.EDataType.DEVICE_ID_TIMP021;
                                break;

                            case "TIMP-017":
                                device.DeviceType = (ushort)Constants.EDataType.DEVICE_ID_TIMP022;
                                device.IDNode.Type = (uint)Constants.EDataType.DEVICE_ID_TIMP022;
                                device.OriginalType = (uint)Constants.EDataType.DEVICE_ID_TIMP022;
                                break;

                            case "TIMP-018":
                                device.DeviceType = (ushort)Constants.EDataType.DEVICE_ID_TIMP023;
                                device.IDNode.Type = (uint)Constants.EDataType.DEVICE_ID_TIMP023;
                                device.OriginalType = (uint)Constants.EDataType.DEVICE_ID_TIMP023;
                                break;

                            case "TIMP-019":
                                device.DeviceType = (ushort)Constants.EDataType.DEVICE_ID_TIMP024;
                                device.IDNode.Type = (uint)Constants.EDataType.DEVICE_ID_TIMP024;
                                device.OriginalType = (uint)Constants.EDataType.DEVICE_ID_TIMP024;
                                break;

                            case "TIMP-020":
                                device.DeviceType = (ushort)Constants.EDataType.DEVICE_ID_TIMP025;
                                device.IDNode.Type = (uint)Constants.EDataType.DEVICE_ID_TIMP025;
                                device.OriginalType = (uint)Constants.EDataType.DEVICE_ID_TIMP025;
                                break;

                            case "TIMP-021":
                                device.DeviceType = (ushort)Constants.EDataType.DEVICE_ID_TIMP026;
                                device.IDNode.Type = (uint)Constants.EDataType.DEVICE_ID_TIMP026;
                                device.OriginalType = (uint)Constants.EDataType.DEVICE_ID_TIMP026;
                                break;

                            case "TIMP-022":
                                device.DeviceType = (ushort)Constants.EDataType.DEVICE_ID_TIMP027;
                                device.IDNode.Type = (uint)Constants.EDataType.DEVICE_ID_TIMP027;
                                device.OriginalType = (uint)Constants.EDataType.DEVICE_ID_TIMP027;
                                break;

                            case "TIMP-023":
                                device.DeviceType = (ushort)Constants.EDataType.DEVICE_ID_TIMP028;
                                device.IDNode.Type = (uint)Constants.EDataType.DEVICE_ID_TIMP028;
                                device.OriginalType = (uint)Constants.EDataType.DEVICE_ID_TIMP028;
                                break;

                            case "TIMP-024":
                                device.DeviceType = (ushort)Constants.EDataType.DEVICE_ID_TIMP030;
                                device.IDNode.Type = (uint)Constants.EDataType.DEVICE_ID_TIMP030;
                                device.OriginalType = (uint)Constants.EDataType.DEVICE_ID_TIMP030;
                                break;

                            case "TIMP-025":
                                device.DeviceType = (ushort)Constants.EDataType.DEVICE_ID_TIMP029;
                                device.IDNode.Type = (uint)Constants.EDataType.DEVICE_ID_TIMP029;
                                device.OriginalType = (uint)Constants.EDataType.DEVICE_ID_TIMP029;
                                break;

                            case "TIMP-026":
                                device.DeviceType = (ushort)Constants.EDataType.DEVICE_ID_TIMP019;
                                device.IDNode.Type = (uint)Constants.EDataType.DEVICE_ID_TIMP019;
                                device.OriginalType = (uint)Constants.EDataType.DEVICE_ID_TIMP019;
                                break;

                            case "TIMP-027":
                                device.DeviceType = (ushort)Constants.EDataType.DEVICE_ID_TIMP031;
                                device.IDNode.Type = (uint)Constants.EDataType.DEVICE_ID_TIMP031;
                                device.OriginalType = (uint)Constants.EDataType.DEVICE_ID_TIMP031;
                                break;

                            // The only model string here without the TIMP prefix. It maps to the
                            // TIMP020 constant.
                            case "HUD-001":
                                device.DeviceType = (ushort)Constants.EDataType.DEVICE_ID_TIMP020;
                                device.IDNode.Type = (uint)Constants.EDataType.DEVICE_ID_TIMP020;
                                device.OriginalType = (uint)Constants.EDataType.DEVICE_ID_TIMP020;
                                break;

                            // The device keeps whatever type it had before, which is the default
                            // for a newly created device.
                            default:
                                E2RCommon.ThrowNotImplementedException("ConvertVBoxLine", EPPT2RoomRCommon.MyFormat( "Box model {0} not implemented", lineData[i]), LogLevel.ERROR);
                                break;
                        }
                        break;

                    case "BOX SERIAL No":
                    case "SERIAL No":
                        device.SerialNumber = lineData[i];
                        break;

                    case "GLINK ORDER":
                        byte glinkOrder;
                        // byte.TryParse accepts only 0 to 255. An empty field, "256" or "-1" all
                        // end up as 0xFF.
                        if (byte.TryParse(lineData[i], out glinkOrder))
                        {
                            device.GLinkOrder = glinkOrder;
                        }
                        else
                        {
                            device.GLinkOrder = 0xFF; //default invalid order
                        }
                        break;

                    case "BOX DID":
                    case "DID":
                        // Values of 1000 or more are reduced by 1000 before storing. "1005" gives
                        // ObjectID 5, while "42" stays 42.
                        uint objectId = MyConvert.ToUInt32(lineData[i]);
                        if (objectId >= 1000)
                        {
                            objectId -= 1000;
                        }
                        device.IDNode.ObjectID = objectId;
                        break;

                    case "BOX LABEL":
                    case "LABEL":
                        device.Name = lineData[i];
                        break;

                    case "BOX VERSION":
                        device.Version = lineData[i];
                        break;

                    default:
                        // An unrecognised column is logged and its value ignored. The other
                        // columns of the row are still converted.
                        E2RCommon.ThrowNotImplementedException("ConvertVBoxLine", EPPT2RoomRCommon.MyFormat("header {0} not implemented", headerItems[i]), LogLevel.ERROR);
                        break;
                }
            }

            return success;
        }

        #endregion

        #region PLINK

        /// <summary>
        /// Removes and returns only one PLINK block per call, the one with the highest remaining
        /// index, and writes its Item1 into devName. When no PLINK block remains, it returns an
        /// empty string and leaves devName unchanged, which ends the caller's loop.
        /// </summary>
        private string GetPlinkTable(ref List<Tuple<string, string>> tables, ref string devName)
        {
            string plinkTable = string.Empty;

            for (int i = tables.Count - 1; i >= 0; --i)
            {
                // The text before "START" is the title that is searched for "PLINK".
                int tableStartIndex = tables[i].Item2.IndexOf("START", 0);
                string tableName = tables[i].Item2.Substring(0, tableStartIndex);
                if (tableName.Contains("PLINK"))
                {
                    if (plinkTable != tables[i].Item2)
                    {
                        devName = tables[i].Item1;
                        plinkTable = tables[i].Item2;
                    }
                    //found match, remove item from the list of tables
                    tables.RemoveAt(i);
                    break;
                }
            }

            return plinkTable;
        }

        /// <summary>
        /// Parses data rows from index 2 until a line containing "END" or the first failed row.
        /// Rows whose serial number contains "FFFFFFFF" are left out. The kept entries replace the
        /// VTablePlink array of the first VTable device whose Name equals devName. When no device
        /// has that name, the entries are discarded and the result is still returned.
        /// </summary>
        private bool GetPlinkEntries(string plinkLiveValues, string devName, ref EPAT2RoomR.EErrorCodes error)
        {
            bool success = true;
            string[] plinkLiveTable = plinkLiveValues.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            List<CVTablePlink> vTableDevice = new List<CVTablePlink>();

            for (int i = 2; i < plinkLiveTable.Length && success; ++i)
            {
                if (plinkLiveTable[i].Contains("END"))
                {
                    break;
                }
                CVTablePlink device = new CVTablePlink();
                success = ConvertPlinkLine(devName, plinkLiveTable[1], plinkLiveTable[i], ref device, ref error);
                if(!device.SerialNumber.Contains("FFFFFFFF"))
                {
                    vTableDevice.Add(device);
                }
            }

            //search for input device name
            foreach (CVTableDevice vtDevice in VTable.VTableDevice)
            {
                // Only the first device with a matching name receives the entries. Its previous
                // link array is replaced, not extended.
                if (vtDevice.Name == devName)
                {
                    //allocate space in device
                    vtDevice.VTablePlink = new CVTablePlink[vTableDevice.Count];
                    //copy to device
                    for (int i = 0; i < vTableDevice.Count; ++i)
                    {
                        // The array is sized to the kept entries, so skipped rows leave no gaps.
                        vtDevice.VTablePlink[i] = vTableDevice[i];
                    }
                    break;
                }
            }

            //just for debug
            var retVal = VTable.VTableDevice.Select(vtDevice => vtDevice.VTablePlink.Count());
            // Logs the total number of link entries across all devices at DEBUG level.
            E2RCommon.ThrowNotImplementedException("GetPLinkEntries", string.Format("found {0} Devices", retVal.Sum()), LogLevel.DEBUG);

            return success;
        }

        /// <summary>
        /// Columns are matched by header name. Type, IChan and OChan are accepted but ignored. A
        /// numeric column that fails to parse uses continue, which moves to the next column and
        /// leaves that field at its previous value. The method always returns true.
        /// </summary>
        private bool ConvertPlinkLine(string devName, string header, string row, ref CVTablePlink device, ref EPAT2RoomR.EErrorCodes error)
        {
            bool success = true;
            string[] lineData = row.Split(new char[] { ',' });
            string[] headerItems = header.Split(new char[] {','});

            E2RCommon.ThrowNotImplementedException("ConvertPlinkLine", string.Format("Converting line {0}, {1}", devName, row), LogLevel.DEBUG);
            for (int i = 0; i < headerItems.Length; ++i)
            {
                switch (headerItems[i])
                {
                    case "Type":
                        break;
                    case "IChan":
                        break;
                    case "OChan":
                        break;
                    case "SerialNo":
                        device.SerialNumber = lineData[i];
                        break;
                    case "PlinkOrder":
                        byte order;
                        // PlinkOrder must fit a byte, 0 to 255. Any other text leaves PLinkOrder
                        // unset.
                        if (!byte.TryParse(lineData[i], out order))
                        {
                            continue;
                        }
                        device.PLinkOrder = order;
                        break;
                    case "EPT":
                        decimal ept = 0.0M;
                        // The EPT value is parsed as a decimal and passed to GetObjectFromEPA.
                        // Item1 of the result, cast to ushort, becomes the entry's Type.
                        if (!decimal.TryParse(lineData[i], out ept))
                        {
                            continue;
                        }

                        var ret = E2RCommon.GetObjectFromEPA(ept);

                        device.Type = (ushort) ret.Item1;
                        break;
                    case "EPN":
                        uint epn;
                        // EPN has to parse as an unsigned integer. Negative or non-numeric text
                        // leaves ID unset.
                        if (!uint.TryParse(lineData[i], out epn))
                        {
                            continue;
                        }
                        device.ID = epn;
                        break;
                    case "BoxName":
                        device.Name = lineData[i];
                        break;
                    case "MdoVersion":
                        device.Version = lineData[i];
                        break;
                    default:
                        // An unknown column is logged at ERROR level and the remaining columns are
                        // still read.
                        E2RCommon.ThrowNotImplementedException("ConvertPlinkLine", EPPT2RoomRCommon.MyFormat("header {0} not implemented", headerItems[i]), LogLevel.ERROR);
                        break;
                }
            }
            return success;
        }

        #endregion

        #region ROOM

        private bool GetRoomCommands(string roomTable, ref List<IRCommand> cmds, ref EPAT2RoomR.EErrorCodes error)
        {
            bool success = true;

            // The three room-divider tables are accepted without conversion and report success, so
            // their presence does not fail the whole load.
            if (roomTable.Contains("ROOM DIVIDER STATE CONFIGURATION") || 
                roomTable.Contains("ROOM DIVIDER GPIO ASSIGNMENT CONFIGURATION") ||
                roomTable.Contains("ROOM DIVIDER POLARITY"))
            {
                //return true. room divider is not used or implemented.
                return success;
            }

            string[] roomLiveTable = roomTable.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            //configuration
            if (roomLiveTable[0].Contains("ROOM CONFIGURATION TABLE"))
            {
                // The configuration table yields one IRCommand per row. Both title tests run, but
                // "ROOM CONFIGURATION ACTIVE TABLE" does not contain "ROOM CONFIGURATION TABLE",
                // so at most one loop runs. Any other room title converts nothing and returns
                // true.
                for (int i = 2; i < roomLiveTable.Length && success; ++i)
                {
                    if (roomLiveTable[i].Contains("END"))
                    {
                        break;
                    }
                    success = ConvertRoomConfigLine(roomLiveTable[i], ref cmds, ref error);
                }
            }
            //active configuration
            if (roomLiveTable[0].Contains("ROOM CONFIGURATION ACTIVE TABLE"))
            {
                // The active table only changes flags in the kernel and adds no commands.
                for (int i = 2; i < roomLiveTable.Length && success; ++i)
                {
                    if (roomLiveTable[i].Contains("END"))
                    {
                        break;
                    }
                    success = ConvertRoomActiveConfigLine(roomLiveTable[i], ref error);
                }
            }

            return success;
        }

        /// <summary>
        /// Empty fields are dropped before indexing, so the three columns are counted among
        /// non-empty values only. A row such as "1,,Lobby" yields two values. The row becomes a
        /// CROOMCmd, then an EPA payload wrapped as a RESPOND_ROOM_CONFIG_TABLE_CMD packet, and
        /// CmdConverter turns that packet into the command that is added.
        /// </summary>
        private bool ConvertRoomConfigLine(string row, ref List<IRCommand> cmds, ref EPAT2RoomR.EErrorCodes error) 
        {
            bool success;
            string[] lineData = row.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            //create room object
            CROOMCmd cRoomItem = new CROOMCmd();
            // Column 0 is the room number, column 1 the option value and column 2 the text value.
            // The two numeric columns are converted to decimal.
            cRoomItem.ROOM.ROOM_RN = MyConvert.ToDecimal(lineData[0]);
            cRoomItem.ROOM.ROOM_OPT = MyConvert.ToDecimal(lineData[1]);
            cRoomItem.ROOM.ROOM_V1 = lineData[2];

            string payloadData = string.Empty;
            // The payload string is filled in place by the room command object.
            cRoomItem.GetEPACommandPayload(ref payloadData);

            //create epa protocol object
            CommPacketStructure roomCmd = new CommPacketStructure(E2RCommon, Kernel)
            {
                CommandType = (uint)CommPacketStructure.CommandTypes.RESPOND_ROOM_CONFIG_TABLE_CMD,
                PacketType = (uint)CommPacketStructure.PacketTypes.CMD,
                Status = (uint) CommPacketStructure.StatusTypes.SUCCESS,
                PayloadData = payloadData
            };

            //get commands from epa stream  
            bool isBeamFormingMicWanted;
            IRCommand cmd;
            // The beamforming flag that ConvertFromEpa also returns is not used here.
            success = CmdConverter.ConvertFromEpa(VTable, roomCmd.GetDataStream(), out cmd, out isBeamFormingMicWanted);

            //add commands to list
            if (success)
            {
                cmds.Add(cmd);
            }
            else
            {
                // A conversion failure only omits this row's command. Resetting to true keeps the
                // loop in GetRoomCommands running, since that loop stops on the first false.
                success = true;
            }

            return success;
        }

        /// <summary>
        /// Column 1 is the subroom name, column 2 the configuration name and column 3 an integer
        /// flag. Any non-zero integer counts as active: "2" gives true and "0" gives false.
        /// Non-numeric text makes Convert.ToInt32 throw a FormatException. Every subroom with the
        /// matching name, in every physical room, is updated.
        /// </summary>
        private bool ConvertRoomActiveConfigLine(string row, ref EPAT2RoomR.EErrorCodes error)
        {
            bool success = true;
            string[] lineData = row.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            bool isActive = Convert.ToBoolean(Convert.ToInt32(lineData[3]));

            //search in physical rooms for the subroom and config to update the isActive flag
            foreach (CPhysicalRoom pRoom in Kernel.PhysicalRooms)
            {
                foreach (CSubroom sRoom in pRoom.Subrooms)
                {
                    if (sRoom.Name == lineData[1])
                    {
                        // A subroom is only ever switched on here. A row with flag 0 leaves the
                        // subroom's IsActive as it was.
                        if (isActive)
                        {
                            sRoom.IsActive = true;
                        }

                        foreach (CAudioConfiguration configuration in sRoom.AudioConfigurations)
                        {
                            // Every configuration must be a CConfig or the cast throws. Only the
                            // first configuration with the matching name in each subroom gets the
                            // flag, and it is set both ways.
                            if (((CConfig)configuration).Name == lineData[2])
                            {
                                ((CConfig)configuration).IsActive = isActive;
                                break;
                            }
                        }
                    }
                }
            }

            return success;
        }

        #endregion


        #region ENDPOINTS

        /// <summary>
        /// Rows from index 2 are converted until a line containing "END". A failed row does not
        /// stop the loop, and the returned value is the result of the last row alone. Rows true,
        /// false, true give true.
        /// </summary>
        private bool GetEndPointCommands(string endpointLiveValues, ref EPAT2RoomR.EErrorCodes error)
        {
            bool success = true;

            string[] endpointLiveTable = endpointLiveValues.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            //skip header and type
            for (int i = 2; i < endpointLiveTable.Length; ++i)
            {
                if (endpointLiveTable[i].Contains("END"))
                {
                    break;
                }
                success = ConvertEPLine(endpointLiveTable[i], ref error);
            }

            return success;
        }

        /// <summary>
        /// Columns are object type, object number, block number, property number and value.
        /// Virtual-reference rows of any block, and the EBUSS-block rows of microphones, SR
        /// microphones, beamformers, outputs and speakers, only update the live lists. All other
        /// rows are written as values. success starts false and only a successful SetValue turns it
        /// true.
        /// </summary>
        private bool ConvertEPLine(string row, ref EPAT2RoomR.EErrorCodes error)
        {
            bool success = false;
            string[] lineData = row.Split(new char[] { ',' });

            //create ep object
            CEPCmd cEpCmd = new CEPCmd();
            cEpCmd.EP.EP_EPT = MyConvert.ToDecimal(lineData[0]);
            cEpCmd.EP.EP_EPN = MyConvert.ToDecimal(lineData[1]);
            cEpCmd.EP.EP_BN = MyConvert.ToDecimal(lineData[2]);
            cEpCmd.EP.EP_PN = MyConvert.ToDecimal(lineData[3]);
            cEpCmd.EP.EP_PV = lineData[4];
      
            //virtual reference case
            if (cEpCmd.EP.EP_EPT == (decimal)EPPT2RoomRCommon.EObjectTable.OI_G_TYPE_VIRTUAL_REFERENCE)
            {
                // Returns the stored live entry with this number, or a new object. Setting ID here
                // matters for a new object, because SetVirtualReference matches entries by ID.
                CTIMP013Virtual_Reference vRef = GetVirtualReference(cEpCmd.EP.EP_EPN);
                vRef.ID = MyConvert.ToUInt32(cEpCmd.EP.EP_EPN);
                
                //process block number and property number
                switch (MyConvert.ToUInt32(cEpCmd.EP.EP_BN))
                {
                    //mirror case
                    case 2:
                    {
                        // Block 2 carries the output mirror (property 1) and the speaker mirror
                        // (property 2). Block 3 carries the reference channel (property 2). Any
                        // other block or property leaves the reference unchanged, but it is still
                        // stored.
                        switch (MyConvert.ToUInt16(cEpCmd.EP.EP_PN))
                        {
                            case 1: //output mirror
                                vRef.TIMP013Virtual_ReferenceMIRROR.MIRROR_OUTPUT = MyConvert.ToUInt16(cEpCmd.EP.EP_PV);
                                break;
                            case 2: //speaker mirror
                                vRef.TIMP013Virtual_ReferenceMIRROR.MIRROR_SPEAKER = MyConvert.ToUInt16(cEpCmd.EP.EP_PV);
                                break;
                        }
                    }
                    break;
                    //ebuss case
                    case 3:
                    {
                        switch (MyConvert.ToUInt16(cEpCmd.EP.EP_PN))
                        {
                            case 2: //reference channel
                                // GetOutputRefType later matches microphones against this channel
                                // to find the reference output.
                                vRef.TIMP013Virtual_ReferenceEBUSS.TIMP013Virtual_ReferenceEBUSS_EBUSS_REF_CHAN = MyConvert.ToUInt16(cEpCmd.EP.EP_PV);
                                break;
                        }
                    }
                    break;
                    default:
                        break;
                }

                //set virtual reference back into live translator structure
                SetVirtualReference(vRef);
            }
            //microphone case
            else if(cEpCmd.EP.EP_EPT == (decimal)EPPT2RoomRCommon.EObjectTable.OI_G_TYPE_MICROPHONE && cEpCmd.EP.EP_BN == (decimal)EPPT2RoomRCommon.EObjectTable.OI_TIMP013_MICROPHONE_B_EBUSS)
            {
                // A non-zero channel stored here makes GetReferenceCommands build a reference
                // crosspoint for this microphone. Zero means no route is built.
                CTIMP013Microphone m = GetMicrophone(cEpCmd.EP.EP_EPN);
                m.ID = MyConvert.ToUInt32(cEpCmd.EP.EP_EPN);
                m.TIMP013MicrophoneEBUSS.EBUSS_CHAN = MyConvert.ToUInt16(cEpCmd.EP.EP_PV);

                SetMicrophone(m);
            }
            //sr microphone case
            else if (cEpCmd.EP.EP_EPT == (decimal)EPPT2RoomRCommon.EObjectTable.OI_G_TYPE_SR_MICROPHONE && cEpCmd.EP.EP_BN == (decimal)EPPT2RoomRCommon.EObjectTable.OI_TIMP018_SR_MICROPHONE_B_EBUSS)
            {
                // Same pattern for SR microphones: the channel stored here is read back in the SR
                // section of GetReferenceCommands.
                CTIMP018SRMicrophone m = GetSRMicrophone(cEpCmd.EP.EP_EPN);
                m.ID = MyConvert.ToUInt32(cEpCmd.EP.EP_EPN);
                m.TIMP018SRMicrophoneEBUSS.TIMP018SRMicrophoneEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(cEpCmd.EP.EP_PV);

                SetSRMicrophone(m);
            }
            //beamforming mic case
            else if (cEpCmd.EP.EP_EPT == (decimal)EPPT2RoomRCommon.EObjectTable.OI_G_TYPE_BEAM_FORMING && cEpCmd.EP.EP_BN == (decimal)EPPT2RoomRCommon.EObjectTable.OI_TIMP013_BEAM_FORMING_B_EBUSS)
            {
                // Same pattern for beamforming microphones. GetReferenceCommands reads this
                // channel in its beamformer section.
                CTIMP013Beamforming_Mic m = GetBFMicrophone(cEpCmd.EP.EP_EPN);
                m.ID = MyConvert.ToUInt32(cEpCmd.EP.EP_EPN);
                m.TIMP013Beamforming_MicEBUSS.TIMP013Beamforming_MicEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(cEpCmd.EP.EP_PV);

                SetBFMicrophone(m);
            }
            //output line case
            else if (cEpCmd.EP.EP_EPT == (decimal)EPPT2RoomRCommon.EObjectTable.OI_G_TYPE_OUTPUT && cEpCmd.EP.EP_BN == (decimal)EPPT2RoomRCommon.EObjectTable.OI_TIMP013_OUTPUT_B_EBUSS)
            {
                CTIMP013Output_Line o = GetOutput(cEpCmd.EP.EP_EPN);
                o.ID = MyConvert.ToUInt32(cEpCmd.EP.EP_EPN);
                // This reference channel is what GetOutputRefType compares against a microphone's
                // channel to pick the output.
                o.TIMP013Output_LineEBUSS.EBUSS_REF_CHAN = MyConvert.ToUInt16(cEpCmd.EP.EP_PV);

                SetOutput(o);
            }
            //speaker case
            else if (cEpCmd.EP.EP_EPT == (decimal)EPPT2RoomRCommon.EObjectTable.OI_G_TYPE_SPEAKER && cEpCmd.EP.EP_BN == (decimal)EPPT2RoomRCommon.EObjectTable.OI_TIMP017_SPEAKER_B_EBUSS)
            {
                CTIMP017Speaker s = GetSpeaker(cEpCmd.EP.EP_EPN);
                s.ID = MyConvert.ToUInt32(cEpCmd.EP.EP_EPN);
                // Speakers are searched after outputs in GetOutputRefType, so a speaker with the
                // same channel as an output is the one chosen.
                s.TIMP017SpeakerEBUSS.TIMP017SpeakerEBUSS_EBUSS_REF_CHAN = MyConvert.ToUInt16(cEpCmd.EP.EP_PV);

                SetSpeaker(s);
            }
            else
            {
                //get device did from system numbering template
                var srcData = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(cEpCmd.EP.EP_EPT, cEpCmd.EP.EP_EPN);

                //get roomr location id
                CLocationID locId = E2RCommon.GetRoomrLocationIdFromEPA(VTable, Kernel, false, srcData.Item1, srcData.Item2, srcData.Item3, cEpCmd.EP.EP_BN, (ushort)cEpCmd.EP.EP_PN);

                // A null location means the system numbering gave no mapping for this object. The
                // row is skipped and success stays false.
                if (locId != null)
                {
                    //get property id and determine if the property type is live or not
                    bool isLivePropType;
                    // isLivePropType decides whether the value is written at all. Non-live
                    // properties are resolved but not stored.
                    uint propertyId = E2RCommon.GetRoomrPropertyIdFromEPA(cEpCmd.EP.EP_EPT, cEpCmd.EP.EP_BN, cEpCmd.EP.EP_PN, out isLivePropType);
                    // The property type chooses the target CLR type in ConvertValueToType.
                    byte propTypeId = E2RCommon.GetPropertyTypeIdFromPropertyId(propertyId);

                    //baud rate hardcode - translate from epan assigned index to actual baud rate
                    if (propertyId == (uint)EPPT2RoomRCommon.EPropertyID.serial_baud_rates)
                    {
                        // The value is prefixed with "baud_" and parsed case-insensitively as an
                        // EBaudRate name, and the enum's numeric value replaces it. If parsing
                        // fails, Enum.TryParse leaves baudRate at its default of 0, so the value
                        // becomes "0".
                        EPPT2RoomRCommon.EBaudRate baudRate;
                        Enum.TryParse("baud_" + cEpCmd.EP.EP_PV, true, out baudRate);
                        cEpCmd.EP.EP_PV = ((int) baudRate).ToString();
                    }

                    //determine the propertyTypeId so we can convert the cepcmd value into correct type
                    object objValue = ConvertValueToType(cEpCmd.EP.EP_PV, propTypeId);
                    // Each active subroom tries its active configurations until one accepts the
                    // value. The loops over subrooms continue afterwards, so success ends up
                    // holding the last configuration result. If that result is false, or no active
                    // configuration exists, the value goes to the kernel instead.
                    if (isLivePropType)
                    {
                        //search physical rooms
                        foreach (CPhysicalRoom pRoom in Kernel.PhysicalRooms)
                        {
                            foreach (CSubroom sRoom in pRoom.Subrooms)
                            {
                                if (sRoom.IsActive)
                                {
                                    foreach (CAudioConfiguration configuration in sRoom.AudioConfigurations)
                                    {
                                        if (((CConfig)configuration).IsActive)
                                        {
                                            // The location is passed as resolved above. Whether a
                                            // configuration accepts it depends on
                                            // CConfig.SetValue.
                                            success = ((CConfig)configuration).SetValue(locId, propertyId, objValue);
                                            if (success)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        if (!success)
                        {
                            // Fallback for values that no active configuration accepted, such as
                            // device-level properties.
                            success = Kernel.SetValue(locId, propertyId, objValue);
                        }
                    }
                }
            }
            return success;
        }

        /// <summary>
        /// Linear search of the live list by object number. The stored object itself is returned,
        /// so edits to it act on the list entry. A number not present, or a missing "live" key,
        /// gives a new object with default fields.
        /// </summary>
        private CTIMP013Virtual_Reference GetVirtualReference(decimal eP_EPN)
        {
            CTIMP013Virtual_Reference refToUse = null;

            if (E2RCommon._VirtualRefs.ContainsKey("live"))
            {
                foreach (CTIMP013Virtual_Reference vRef in E2RCommon._VirtualRefs["live"])
                {
                    if (vRef.ID == eP_EPN)
                    {
                        refToUse = vRef;
                        break;
                    }
                }
            }

            //not found. create new one
            if (refToUse == null)
            {
                refToUse = new CTIMP013Virtual_Reference();
            }

            return refToUse;
        }

        /// <summary>
        /// Replaces the first entry with the same ID or appends a new one, creating the "live" list
        /// when it is missing. Used together with GetVirtualReference, this keeps at most one entry
        /// per ID, provided entries are added only through this method.
        /// </summary>
        private void SetVirtualReference(CTIMP013Virtual_Reference vRef)
        {
            //check to see if vref is already in list
            if (E2RCommon._VirtualRefs.ContainsKey("live"))
            {
                bool match = false;
                for (int i = 0; i < E2RCommon._VirtualRefs["live"].Count; ++i)
                {
                    if (E2RCommon._VirtualRefs["live"][i].ID == vRef.ID)
                    {
                        match = true;
                        E2RCommon._VirtualRefs["live"][i] = vRef;
                        break;
                    }
                }

                //not found. add new one
                if (!match)
                {
                    E2RCommon._VirtualRefs["live"].Add(vRef);
                }
            }
            else //live file not created. create a new one
            {
                E2RCommon._VirtualRefs.Add("live", new List<CTIMP013Virtual_Reference>());
                E2RCommon._VirtualRefs["live"].Add(vRef);
            }
        }

        /// <summary>
        /// Same lookup as GetVirtualReference, but over the live speaker list.
        /// </summary>
        private CTIMP017Speaker GetSpeaker(decimal eP_EPN)
        {
            CTIMP017Speaker spkrToUse = null;

            if (E2RCommon._Speakers.ContainsKey("live"))
            {
                foreach (CTIMP017Speaker spkr in E2RCommon._Speakers["live"])
                {
                    if (spkr.ID == eP_EPN)
                    {
                        spkrToUse = spkr;
                        break;
                    }
                }
            }

            //not found. create new one
            if (spkrToUse == null)
            {
                spkrToUse = new CTIMP017Speaker();
            }

            return spkrToUse;
        }

        /// <summary>
        /// Replace by ID or append, as in SetVirtualReference, for the speaker list.
        /// </summary>
        private void SetSpeaker(CTIMP017Speaker speaker)
        {
            //check to see if speaker is already in list
            if (E2RCommon._Speakers.ContainsKey("live"))
            {
                bool match = false;
                for (int i = 0; i < E2RCommon._Speakers["live"].Count; ++i)
                {
                    if (E2RCommon._Speakers["live"][i].ID == speaker.ID)
                    {
                        match = true;
                        E2RCommon._Speakers["live"][i] = speaker;
                        break;
                    }
                }

                //not found. add new one
                if (!match)
                {
                    E2RCommon._Speakers["live"].Add(speaker);
                }
            }
            else //live file not created. create a new one
            {
                E2RCommon._Speakers.Add("live", new List<CTIMP017Speaker>());
                E2RCommon._Speakers["live"].Add(speaker);
            }
        }

        /// <summary>
        /// Lookup by object number in the live beamforming-microphone list. A new object is
        /// returned when there is no match.
        /// </summary>
        private CTIMP013Beamforming_Mic GetBFMicrophone(decimal eP_EPN)
        {
            CTIMP013Beamforming_Mic bfToUse = null;

            if (E2RCommon._BeamFormingMicrophones.ContainsKey("live"))
            {
                foreach (CTIMP013Beamforming_Mic bfm in E2RCommon._BeamFormingMicrophones["live"])
                {
                    if (bfm.ID == eP_EPN)
                    {
                        bfToUse = bfm;
                        break;
                    }
                }
            }

            //not found. create new one
            if (bfToUse == null)
            {
                bfToUse = new CTIMP013Beamforming_Mic();
            }

            return bfToUse;
        }

        /// <summary>
        /// Replace by ID or append for beamforming microphones. The "live" list is created on first
        /// use.
        /// </summary>
        private void SetBFMicrophone(CTIMP013Beamforming_Mic bfm)
        {
            //check to see if beamforming mic is already in list
            if (E2RCommon._BeamFormingMicrophones.ContainsKey("live"))
            {
                bool match = false;
                for (int i = 0; i < E2RCommon._BeamFormingMicrophones["live"].Count; ++i)
                {
                    if (E2RCommon._BeamFormingMicrophones["live"][i].ID == bfm.ID)
                    {
                        match = true;
                        E2RCommon._BeamFormingMicrophones["live"][i] = bfm;
                        break;
                    }
                }

                //not found. add new one
                if (!match)
                {
                    E2RCommon._BeamFormingMicrophones["live"].Add(bfm);
                }
            }
            else //live file not created. create a new one
            {
                E2RCommon._BeamFormingMicrophones.Add("live", new List<CTIMP013Beamforming_Mic>());
                E2RCommon._BeamFormingMicrophones["live"].Add(bfm);
            }
        }

        /// <summary>
        /// Lookup by object number in the live microphone list. A new object is returned when there
        /// is no match.
        /// </summary>
        private CTIMP013Microphone GetMicrophone(decimal eP_EPN)
        {
            CTIMP013Microphone micToUse = null;

            if (E2RCommon._Microphones.ContainsKey("live"))
            {
                foreach (CTIMP013Microphone micrphone in E2RCommon._Microphones["live"])
                {
                    if (micrphone.ID == eP_EPN)
                    {
                        micToUse = micrphone;
                        break;
                    }
                }
            }

            //not found. create new one
            if (micToUse == null)
            {
                micToUse = new CTIMP013Microphone();
            }

            return micToUse;
        }

        /// <summary>
        /// Replace by ID or append for microphones. GetReferenceCommands iterates this list.
        /// </summary>
        private void SetMicrophone(CTIMP013Microphone microphone)
        {
            //check to see if microphone is already in list
            if (E2RCommon._Microphones.ContainsKey("live"))
            {
                bool match = false;
                for (int i = 0; i < E2RCommon._Microphones["live"].Count; ++i)
                {
                    if (E2RCommon._Microphones["live"][i].ID == microphone.ID)
                    {
                        match = true;
                        E2RCommon._Microphones["live"][i] = microphone;
                        break;
                    }
                }

                //not found. add new one
                if (!match)
                {
                    E2RCommon._Microphones["live"].Add(microphone);
                }
            }
            else //live file not created. create a new one
            {
                E2RCommon._Microphones.Add("live", new List<CTIMP013Microphone>());
                E2RCommon._Microphones["live"].Add(microphone);
            }
        }

        /// <summary>
        /// Lookup by object number in the live SR microphone list. A new object is returned when
        /// there is no match.
        /// </summary>
        private CTIMP018SRMicrophone GetSRMicrophone(decimal eP_EPN)
        {
            CTIMP018SRMicrophone srMicToUse = null;

            if (E2RCommon._SRMicrophones.ContainsKey("live"))
            {
                foreach (CTIMP018SRMicrophone srMicrophone in E2RCommon._SRMicrophones["live"])
                {
                    if (srMicrophone.ID == eP_EPN)
                    {
                        srMicToUse = srMicrophone;
                        break;
                    }
                }
            }

            //not found. create new one
            if (srMicToUse == null)
            {
                srMicToUse = new CTIMP018SRMicrophone();
            }

            return srMicToUse;
        }

        /// <summary>
        /// Replace by ID or append for SR microphones.
        /// </summary>
        private void SetSRMicrophone(CTIMP018SRMicrophone srMicrophone)
        {
            //check to see if sr microphone is already in list
            if (E2RCommon._SRMicrophones.ContainsKey("live"))
            {
                bool match = false;
                for (int i = 0; i < E2RCommon._SRMicrophones["live"].Count; ++i)
                {
                    if (E2RCommon._SRMicrophones["live"][i].ID == srMicrophone.ID)
                    {
                        match = true;
                        E2RCommon._SRMicrophones["live"][i] = srMicrophone;
                        break;
                    }
                }

                //not found. add new one
                if (!match)
                {
                    E2RCommon._SRMicrophones["live"].Add(srMicrophone);
                }
            }
            else //live file not created. create a new one
            {
                E2RCommon._SRMicrophones.Add("live", new List<CTIMP018SRMicrophone>());
                E2RCommon._SRMicrophones["live"].Add(srMicrophone);
            }
        }

        /// <summary>
        /// Lookup by object number in the live output list. A new object is returned when there is
        /// no match.
        /// </summary>
        private CTIMP013Output_Line GetOutput(decimal eP_EPN)
        {
            CTIMP013Output_Line outputToUse = null;

            if (E2RCommon._Outputs.ContainsKey("live"))
            {
                foreach (CTIMP013Output_Line output in E2RCommon._Outputs["live"])
                {
                    if (output.ID == eP_EPN)
                    {
                        outputToUse = output;
                        break;
                    }
                }
            }

            //not found. create new one
            if (outputToUse == null)
            {
                outputToUse = new CTIMP013Output_Line();
            }

            return outputToUse;
        }

        /// <summary>
        /// Replace by ID or append for outputs. GetOutputRefType searches this list first.
        /// </summary>
        private void SetOutput(CTIMP013Output_Line output)
        {
            //check to see if output is already in list
            if (E2RCommon._Outputs.ContainsKey("live"))
            {
                bool match = false;
                for (int i = 0; i < E2RCommon._Outputs["live"].Count; ++i)
                {
                    if (E2RCommon._Outputs["live"][i].ID == output.ID)
                    {
                        match = true;
                        E2RCommon._Outputs["live"][i] = output;
                        break;
                    }
                }

                //not found. add new one
                if (!match)
                {
                    E2RCommon._Outputs["live"].Add(output);
                }
            }
            else //live file not created. create a new one
            {
                E2RCommon._Outputs.Add("live", new List<CTIMP013Output_Line>());
                E2RCommon._Outputs["live"].Add(output);
            }
        }

        #endregion

        #region MATRIXES
        //data will be in epa values, need to convert before adding.
        private bool GetMatrixCommands(string matrixLiveValues, ref List<IRCommand> cmds, ref EPAT2RoomR.EErrorCodes error)
        {
            // Rows from index 2 are converted until a line containing "END". The first failed row
            // stops the table and false is returned. Crosspoints added by earlier rows stay in the
            // configuration.
            bool success = true;

            string[] matrixLiveTable = matrixLiveValues.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 2; i < matrixLiveTable.Length; ++i)
            {
                if (matrixLiveTable[i].Contains("END"))
                {
                    break;
                }
                success = ConvertMtxLine(matrixLiveTable[i], ref cmds, ref error);
                if (!success)
                    break;
            }

            return success;
        }

        /// <summary>
        /// Gives every active configuration of every active subroom an empty crosspoint array.
        /// CSVtoKernel calls it once, before the first MATRIX table.
        /// </summary>
        private void ClearActiveCrosspoints()
        {
            //search physical rooms
            foreach (CPhysicalRoom pRoom in Kernel.PhysicalRooms)
            {
                foreach (CSubroom sRoom in pRoom.Subrooms)
                {
                    if (sRoom.IsActive)
                    {
                        foreach (CAudioConfiguration configuration in sRoom.AudioConfigurations)
                        {
                            if (((CConfig)configuration).IsActive)
                            {
                                ((CConfig)configuration).Crosspoints = new CCrosspoint[0];
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Empties both output-reference arrays of active configurations before the reference pass
        /// rebuilds its commands.
        /// </summary>
        private void ClearActiveReferenceCrosspoints()
        {
            //search physical rooms
            foreach (CPhysicalRoom pRoom in Kernel.PhysicalRooms)
            {
                foreach (CSubroom sRoom in pRoom.Subrooms)
                {
                    if (sRoom.IsActive)
                    {
                        foreach (CAudioConfiguration configuration in sRoom.AudioConfigurations)
                        {
                            if (((CConfig)configuration).IsActive)
                            {
                                ((CConfig)configuration).OutputRefCustomPropsArray = new COutputRefCustomProps[0];
                                ((CConfig)configuration).OutputRefPropsArray = new COutputRefProps[0];
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Columns 0 to 6 are input type, input number, output type, output number, enable flag,
        /// crosspoint type and attenuation. Rows whose output is a virtual reference are stored raw
        /// for the reference pass. All other rows become a CCrosspoint placed in an active
        /// configuration, or a command when no active configuration holds both ends.
        /// </summary>
        private bool ConvertMtxLine(string row, ref List<IRCommand> cmds, ref EPAT2RoomR.EErrorCodes error)
        {
            bool success = true;
            string[] lineData = row.Split(new char[] { ',' });

            //create matrix object
            CMTXCmd cMtxItem = new CMTXCmd();
            cMtxItem.MTX.MTX_EPTI = MyConvert.ToDecimal(lineData[0]);
            cMtxItem.MTX.MTX_EPNI = MyConvert.ToDecimal(lineData[1]);
            cMtxItem.MTX.MTX_EPTO = MyConvert.ToDecimal(lineData[2]);
            cMtxItem.MTX.MTX_EPNO = MyConvert.ToDecimal(lineData[3]);
            cMtxItem.MTX.MTX_CPE = lineData[4];
            cMtxItem.MTX.MTX_CPAT = lineData[5];
            cMtxItem.MTX.MTX_CPAV = lineData[6];

            //virtual reference case
            if (cMtxItem.MTX.MTX_EPTO == (decimal)EPPT2RoomRCommon.EObjectTable.OI_G_TYPE_VIRTUAL_REFERENCE)
            {
                // The raw entry waits in the shared live list and is converted into a
                // RESPOND_MATRIX_CMD packet by GetReferenceCommands.
                if (!E2RCommon._Crosspoints.ContainsKey("live"))
                {
                    E2RCommon._Crosspoints.Add("live", new List<CrosspointEntry>());
                }

                E2RCommon._Crosspoints["live"].Add(cMtxItem.MTX);
            }
            else
            {
                //new crosspoint
                CCrosspoint cpt = new CCrosspoint();

                //get input object information
                var srcData = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(cMtxItem.MTX.MTX_EPTI, cMtxItem.MTX.MTX_EPNI);
                var dstData = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(cMtxItem.MTX.MTX_EPTO, cMtxItem.MTX.MTX_EPNO);

                //get roomr type id and device id
                if (srcData.Item2 != 0 && srcData.Item3 != 0)
                {
                    // The input is resolved only when both the type (Item2) and the number (Item3)
                    // from system numbering are non-zero. Otherwise the input fields keep their
                    // defaults.
                    cpt.InputRoutableType = E2RCommon.ConvertEObjectToRoutableType(E2RCommon.GetRoomrChannelTypeFromEPA(srcData.Item2), false);
                    cpt.InputChannelID = E2RCommon.GetRoomrLogicalChannelFromEPA(srcData.Item1, cpt.InputRoutableType, MyConvert.ToUInt32(srcData.Item3), Kernel, VTable);
                }

                //get output object information
                if (dstData.Item2 != 0 && dstData.Item3 != 0)
                {
                    // The output side is resolved the same way, with the output flag passed as
                    // true.
                    cpt.OutputRoutableType = E2RCommon.ConvertEObjectToRoutableType(E2RCommon.GetRoomrChannelTypeFromEPA(dstData.Item2), true);
                    cpt.OutputChannelID = E2RCommon.GetRoomrLogicalChannelFromEPA(dstData.Item1, cpt.OutputRoutableType, MyConvert.ToUInt32(dstData.Item3), Kernel, VTable);
                }
                
                //get crosspoint mute status
                cpt.Mute = MyConvert.ToByte(cMtxItem.MTX.MTX_CPE) == 0 ? (byte)1 : (byte)0;

                //get crosspoint type
                // "." leaves a field unset, as the baseline matrix table writes it.
                if (cMtxItem.MTX.MTX_CPAT != ".")
                {
                    // Mute, set just above, is the inverse of the enable column: "0" gives mute 1
                    // and any other number gives 0. The type codes are mapped by
                    // GetCrosspointType, so a code of 3 gives Gated.
                    cpt.CrosspointType = GetCrosspointType(MyConvert.ToUInt16(cMtxItem.MTX.MTX_CPAT));
                }

                //attenuation
                if (cMtxItem.MTX.MTX_CPAV != ".")
                {
                    // A "." leaves Attenuation at its default. Any other text is converted to a
                    // decimal.
                    cpt.Attenuation = MyConvert.ToDecimal(cMtxItem.MTX.MTX_CPAV);
                }

                //cleanup for cross point to be added in gui. can remove if decided values need to stay in format they were received in.
                bool isIllegalCrosspoint;
                // isIllegalCrosspoint is true when no active configuration holds both ends.
                // success is false only when a type had no lookup in the last configuration
                // examined.
                success = AddCrosspointToActiveConfig(cpt, out isIllegalCrosspoint);
                
                if (isIllegalCrosspoint)
                {
                    // A crosspoint that could not be placed in the model is sent as a matrix
                    // command instead of being dropped.
                    var matrixCmd = new CMatrixCmd
                    {
                        Crosspoint = new CCrosspoint(cpt)
                    };
                    //add cmd to list for protocol
                    cmds.Add(matrixCmd);
                }
            }
            
            return success;
        }

        /// <summary>
        /// The crosspoint is added only to the first active configuration that contains both the
        /// input and the output object. success is false when either end's type has no lookup.
        /// </summary>
        private bool AddCrosspointToActiveConfig(CCrosspoint cp, out bool isIllegalCrosspoint)
        {
            bool success = false;
            isIllegalCrosspoint = true;

            // Routable types are turned back into EDataType values so the Get*Object switches can
            // choose which list to search.
            var inputType = E2RCommon.ConvertRoutableTypeToEObject(cp.InputRoutableType);
            var outputType = E2RCommon.ConvertRoutableTypeToEObject(cp.OutputRoutableType);

            //search physical rooms
            foreach (CPhysicalRoom pRoom in Kernel.PhysicalRooms)
            {
                foreach (CSubroom sRoom in pRoom.Subrooms)
                {
                    if (sRoom.IsActive)
                    {
                        foreach (CAudioConfiguration configuration in sRoom.AudioConfigurations)
                        {
                            if (((CConfig) configuration).IsActive)
                            {
                                object inputObj;
                                // An unsupported type sets success to false but does not stop the
                                // search. With two active configurations where only the second
                                // holds both ends, the crosspoint is appended to the second and
                                // success is true.
                                success = GetInputObject(cp, inputType, configuration, out inputObj);
                                if (success)
                                {
                                    object outputObj;
                                    success = GetOutputObject(cp, outputType, configuration, out outputObj);
                                    if (success)
                                    {
                                        if (inputObj != null && outputObj != null)
                                        {
                                            isIllegalCrosspoint = false;
                                            CCrosspoint[] oldCPArray = ((CConfig)configuration).Crosspoints;
                                            // The array grows by one and the new crosspoint goes
                                            // in the last slot, keeping the order in which matrix
                                            // rows arrived.
                                            Array.Resize(ref oldCPArray, oldCPArray.Length + 1);
                                            oldCPArray[oldCPArray.Length - 1] = new CCrosspoint(cp);
                                            ((CConfig)configuration).Crosspoints = oldCPArray;
                                            // This break leaves the configuration loop. The
                                            // isIllegalCrosspoint checks below then stop the
                                            // subroom and room loops, so only one configuration
                                            // receives the crosspoint.
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    
                    if (!isIllegalCrosspoint)
                    {
                        break;
                    }
                }

                if (!isIllegalCrosspoint)
                {
                    break;
                }
            }

            return success;
        }

        private bool GetOutputObject(CCrosspoint cp, Constants.EDataType oTypeId, CAudioConfiguration config, out object outObj)
        {
            // Each case searches one list of the configuration by ModelID. No match leaves outObj
            // null while still returning true. Only a type without a case returns false.
            bool success = true;
            outObj = null;

            switch (oTypeId)
            {
                case Constants.EDataType.IO_OUTPUT_ID:

                    foreach (COutput output in ((CConfig)config).Outputs)
                    {
                        if (output.ModelID == cp.OutputChannelID)
                        {
                            outObj = output;
                            break;
                        }
                    }

                    break;

                case Constants.EDataType.SPEAKER_OUTPUT_ID:

                    foreach (CSpeakerOutput output in ((CConfig) config).SpeakerOutput)
                    {
                        if (output.ModelID == cp.OutputChannelID)
                        {
                            outObj = output;
                            break;
                        }
                    }

                    break;

                case Constants.EDataType.FADER_ID:

                    foreach (CFader fader in ((CConfig) config).Faders)
                    {
                        if (fader.ModelID == cp.OutputChannelID)
                        {
                            outObj = fader;
                            break;
                        }
                    }

                    break;

                case Constants.EDataType.PROC_BLOCK_ID:

                    foreach (CProcBlock block in ((CConfig) config).ProcBlocks)
                    {
                        if (block.ModelID == cp.OutputChannelID)
                        {
                            outObj = block;
                            break;
                        }
                    }

                    break;

                case Constants.EDataType.TELCO_TRANSMIT_ID:

                    foreach (CTelcoTransmit transmit in ((CConfig) config).TelcoTransmits)
                    {
                        if (transmit.ModelID == cp.OutputChannelID)
                        {
                            outObj = transmit;
                            break;
                        }
                    }

                    break;

                case Constants.EDataType.VOIP_TRANSMIT_ID:

                    foreach (CVoipTransmit transmit in ((CConfig) config).VoipTransmits)
                    {
                        if (transmit.ModelID == cp.OutputChannelID)
                        {
                            outObj = transmit;
                            break;
                        }
                    }

                    // The voip case also searches the second transmit list. A match there replaces
                    // a match found in VoipTransmits.
                    foreach (CVoipTransmit transmit in ((CConfig)config).SkypeTransmits)
                    {
                        if (transmit.ModelID == cp.OutputChannelID)
                        {
                            outObj = transmit;
                            break;
                        }
                    }

                    break;

                case Constants.EDataType.USB_TRANSMIT_ID:

                    foreach (CUsbTransmit transmit in ((CConfig) config).UsbTransmits)
                    {
                        if (transmit.ModelID == cp.OutputChannelID)
                        {
                            outObj = transmit;
                            break;
                        }
                    }

                    break;

                case Constants.EDataType.USB_TRANSMIT_EXP_ID:

                    foreach (CUsbTransmitExp transmit in ((CConfig) config).UsbTransmitExps)
                    {
                        if (transmit.ModelID == cp.OutputChannelID)
                        {
                            outObj = transmit;
                            break;
                        }
                    }

                    break;

                case Constants.EDataType.DANTE_OUTPUT_ID:

                    foreach (CDanteOutput output in ((CConfig) config).DanteOutput)
                    {
                        if (output.ModelID == cp.OutputChannelID)
                        {
                            outObj = output;
                            break;
                        }
                    }

                    break;

                default:
                    E2RCommon.ThrowNotImplementedException("GetOutputObject", EPPT2RoomRCommon.MyFormat("Output object {0} not implemented.", oTypeId.ToString()), LogLevel.ERROR);
                    success = false;
                    break;
            }

            return success;
        }

        private bool GetInputObject(CCrosspoint cp, Constants.EDataType iTypeId, CAudioConfiguration config, out object inObj)
        {
            // Works like GetOutputObject but compares ModelID against the input channel. A null
            // result with true means the type is supported but the object is absent.
            bool success = true;
            inObj = null;

            switch (iTypeId)
            {
                case Constants.EDataType.MIC_ID:

                    foreach (CMicrophone input in ((CConfig)config).Microphones)
                    {
                        if (input.ModelID == cp.InputChannelID)
                        {
                            inObj = input;
                            break;
                        }
                    }

                    break;

                case Constants.EDataType.STANDARD_MIC_ID:

                    foreach (CStandardMicrophone input in ((CConfig)config).StandardMicrophone)
                    {
                        if (input.ModelID == cp.InputChannelID)
                        {
                            inObj = input;
                            break;
                        }
                    }

                    break;

                case Constants.EDataType.FADER_ID:

                    foreach (CFader input in ((CConfig)config).Faders)
                    {
                        if (input.ModelID == cp.InputChannelID)
                        {
                            inObj = input;
                            break;
                        }
                    }

                    break;

                case Constants.EDataType.PROC_BLOCK_ID:

                    foreach (CProcBlock input in ((CConfig)config).ProcBlocks)
                    {
                        if (input.ModelID == cp.InputChannelID)
                        {
                            inObj = input;
                            break;
                        }
                    }

                    break;

                case Constants.EDataType.TELCO_RECEIVE_ID:

                    foreach (CTelcoReceive input in ((CConfig)config).TelcoReceives)
                    {
                        if (input.ModelID == cp.InputChannelID)
                        {
                            inObj = input;
                            break;
                        }
                    }

                    break;

                case Constants.EDataType.VOIP_RECEIVE_ID:

                    foreach (CVoipReceive input in ((CConfig)config).VoipReceives)
                    {
                        if (input.ModelID == cp.InputChannelID)
                        {
                            inObj = input;
                            break;
                        }
                    }

                    // The voip case also searches the second receive list, and a match there wins
                    // over one found in VoipReceives.
                    foreach (CVoipReceive input in ((CConfig)config).SkypeReceives)
                    {
                        if (input.ModelID == cp.InputChannelID)
                        {
                            inObj = input;
                            break;
                        }
                    }

                    break;

                case Constants.EDataType.USB_RECEIVE_ID:

                    foreach (CUsbReceive input in ((CConfig)config).UsbReceives)
                    {
                        if (input.ModelID == cp.InputChannelID)
                        {
                            inObj = input;
                            break;
                        }
                    }

                    break;

                case Constants.EDataType.USB_RECEIVE_EXP_ID:

                    foreach (CUsbReceiveExp input in ((CConfig)config).UsbReceiveExps)
                    {
                        if (input.ModelID == cp.InputChannelID)
                        {
                            inObj = input;
                            break;
                        }
                    }

                    break;

                case Constants.EDataType.BEAM_FORMING_MIC_ID:

                    foreach (CBeamFormingMicrophone input in ((CConfig)config).BeamFormingMicrophones)
                    {
                        if (input.ModelID == cp.InputChannelID)
                        {
                            inObj = input;
                            break;
                        }
                    }

                    break;

                case Constants.EDataType.DANTE_INPUT_ID:

                    foreach (CDanteInput input in ((CConfig)config).DanteInput)
                    {
                        if (input.ModelID == cp.InputChannelID)
                        {
                            inObj = input;
                            break;
                        }
                    }

                    break;

                case Constants.EDataType.DIALOG_MIC_ID:

                    foreach (CDialogMicrophone input in ((CConfig)config).DialogMicrophones)
                    {
                        if (input.ModelID == cp.InputChannelID)
                        {
                            inObj = input;
                            break;
                        }
                    }

                    break;

                default:
                     E2RCommon.ThrowNotImplementedException("GetInputObject", EPPT2RoomRCommon.MyFormat("Input object {0} not implemented.", iTypeId.ToString()), LogLevel.ERROR);
                     success = false;
                    break;
            }

            return success;
        }

        /// <summary>
        /// Maps table codes to crosspoint types: 1 gives Crosspoint, 3 Gated, 4 NonGated and 5
        /// PreAEC. Code 2 and any other value give None.
        /// </summary>
        private ushort GetCrosspointType(ushort crosspointType)
        {
            switch (crosspointType)
            {
                case 1:
                {
                    return (ushort)Common.Utahsystem.CrosspointType.Crosspoint;
                }

                case 3:
                {
                    return (ushort)Common.Utahsystem.CrosspointType.Gated;
                }

                case 4:
                {
                    return (ushort)Common.Utahsystem.CrosspointType.NonGated;
                }

                case 5:
                {
                    return (ushort)Common.Utahsystem.CrosspointType.PreAEC;
                }

                default:
                    return (ushort)Common.Utahsystem.CrosspointType.None;
            }
        }

        #endregion

        #region BOXES

        private bool GetBoxCommands(string devName, string boxLiveValues, ref EPAT2RoomR.EErrorCodes error)
        {
            // Rows from index 2 are converted until a line containing "END". The first failed row
            // stops the table.
            bool success = true;

            string[] boxLiveTable = boxLiveValues.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 2; i < boxLiveTable.Length; ++i)
            {
                if (boxLiveTable[i].Contains("END"))
                {
                    break;
                }
                success = ConvertBoxLine(devName, boxLiveTable[i], ref error);
                if (!success)
                    break;
            }

            return success;
        }

        /// <summary>
        /// Columns are block number, property number and value. The box is named by the file's
        /// device name, and its location is looked up with the box object type and object number 0.
        /// Non-live properties are not written and the row still reports true.
        /// </summary>
        private bool ConvertBoxLine(string devName, string row, ref EPAT2RoomR.EErrorCodes error)
        {
            bool success = true;
            string[] lineData = row.Split(new char[] { ',' });
            //create box object
            CBOXCmd cBoxItem = new CBOXCmd();
            cBoxItem.BOX.BOX_BXN = devName;
            cBoxItem.BOX.BOX_BN = MyConvert.ToDecimal(lineData[0]);
            cBoxItem.BOX.BOX_PN = MyConvert.ToDecimal(lineData[1]);
            cBoxItem.BOX.BOX_PV = lineData[2];

            //get loc id
            CLocationID locId = E2RCommon.GetRoomrLocationIdFromEPA(VTable, Kernel, false, cBoxItem.BOX.BOX_BXN, (ushort)EPPT2RoomRCommon.EObjectTable.OI_G_TYPE_BOX, 0, cBoxItem.BOX.BOX_BN, (ushort)cBoxItem.BOX.BOX_PN);
            
            //get property id and determine if the property type is live or not
            bool isLivePropType;
            uint propertyId = E2RCommon.GetRoomrPropertyIdFromEPA((decimal)EPPT2RoomRCommon.EObjectTable.OI_G_TYPE_BOX, cBoxItem.BOX.BOX_BN, cBoxItem.BOX.BOX_PN, out isLivePropType);
            byte propTypeId = E2RCommon.GetPropertyTypeIdFromPropertyId(propertyId);

            if (isLivePropType)
            {
                //baud rate hardcode
                if (propertyId == (uint) EPPT2RoomRCommon.EPropertyID.serial_baud_rates)
                {
                    EPPT2RoomRCommon.EBaudRate baudRate;
                    // Same baud handling as in ConvertEPLine: an unparsable value becomes "0".
                    Enum.TryParse("baud_" + cBoxItem.BOX.BOX_PV, true, out baudRate);
                    cBoxItem.BOX.BOX_PV = ((int) baudRate).ToString();
                }

                //determine the propertyTypeId so we can convert the cBoxCmd value into correct type
                success = Kernel.SetValue(locId, propertyId, ConvertValueToType(cBoxItem.BOX.BOX_PV, propTypeId));
            }
            return success;
        }

        /// <summary>
        /// "NA" becomes "0" for every non-string type, and an empty value becomes "0" for the
        /// numeric types. ("NA", UINT16_ID) gives a ushort 0, and ("", STRING_ID) gives an empty
        /// string. Booleans are tried first as a byte and then as text. An unknown type id returns
        /// null.
        /// </summary>
        private object ConvertValueToType(string val, byte propTypeID)
        {
            if (val == "NA" && propTypeID != (byte)Constants.EDataType.STRING_ID)
                val = "0";

            switch ((Constants.EDataType)propTypeID)
            {
                case Constants.EDataType.STRING_ID:
                    return val;

                case Constants.EDataType.UINT8_ID:
                    if (val.Equals(string.Empty)) val = "0";
                    return MyConvert.ToByte(val);

                case Constants.EDataType.INT16_ID:
                    if (val.Equals(string.Empty)) val = "0";
                    return MyConvert.ToInt16(val);

                case Constants.EDataType.INT32_ID:
                    if (val.Equals(string.Empty)) val = "0";
                    return MyConvert.ToInt32(val);

                case Constants.EDataType.FLOAT_ID:
                    if (val.Equals(string.Empty)) val = "0";
                    return MyConvert.ToDecimal(val);

                case Constants.EDataType.INT64_ID:
                    if (val.Equals(string.Empty)) val = "0";
                    return MyConvert.ToInt64(val);

                case Constants.EDataType.UINT16_ID:
                    if (val.Equals(string.Empty)) val = "0";
                    return MyConvert.ToUInt16(val);

                case Constants.EDataType.UINT32_ID:
                    if (val.Equals(string.Empty)) val = "0";
                    return MyConvert.ToUInt32(val);

                case Constants.EDataType.UINT64_ID:
                    if (val.Equals(string.Empty)) val = "0";
                    return MyConvert.ToUInt64(val);

                case Constants.EDataType.BOOLEAN_ID:
                    byte b;
                    if (byte.TryParse(val, out b))
                    {
                        return MyConvert.ToBoolean(b);
                    }
                    else
                    {
                        return MyConvert.ToBoolean(val);
                    }

                default:
                    return null;
            }
        }

        #endregion

        #region STACK

        private bool GetStackCommands(string stackLiveValues, ref EPAT2RoomR.EErrorCodes error)
        {
            // Rows from index 2 are converted until a line containing "END". The first failed row
            // stops the table.
            bool success = true;

            string[] stackLiveTable = stackLiveValues.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 2; i < stackLiveTable.Length; ++i)
            {
                if (stackLiveTable[i].Contains("END"))
                {
                    break;
                }
                success = ConvertStackLine(stackLiveTable[i], ref error);
                if (!success)
                    break;
            }

            return success;
        }

        /// <summary>
        /// Columns are block number, property number and value. The value is written only when a
        /// stack mapping exists and the property is live. It goes to StackSettingsObj at that
        /// object's own LocationID. Any other row is logged at DEBUG level and counts as success.
        /// </summary>
        private bool ConvertStackLine(string row, ref EPAT2RoomR.EErrorCodes error)
        {
            bool success = true;
            string[] lineData = row.Split(new char[] { ',' });
            //create stack object
            CSTACKCmd cStackItem = new CSTACKCmd();
            cStackItem.STACK.STACK_BN = MyConvert.ToDecimal(lineData[0]);
            cStackItem.STACK.STACK_PN = MyConvert.ToDecimal(lineData[1]);
            cStackItem.STACK.STACK_PV = lineData[2];

            //get loc id
            CLocationID locId = GetLocationIDForStack(cStackItem.STACK.STACK_BN, cStackItem.STACK.STACK_PN);

            //get property id and determine if the property type is live or not
            bool isLivePropType;
            uint propertyId = E2RCommon.GetRoomrPropertyIdFromEPA((decimal)EPPT2RoomRCommon.EObjectTable.OI_G_TYPE_STACK, cStackItem.STACK.STACK_BN, cStackItem.STACK.STACK_PN, out isLivePropType);
            byte propTypeId = E2RCommon.GetPropertyTypeIdFromPropertyId(propertyId);
            
            if (locId != null && isLivePropType)
            {
                //determine the propertyTypeId so we can convert the cStackCmd value into correct type
                success = Kernel.StackSettingsObj.SetValue(Kernel.StackSettingsObj.LocationID, propertyId, ConvertValueToType(cStackItem.STACK.STACK_PV, propTypeId));
            }
            else
            {
                E2RCommon.ThrowNotImplementedException("ConvertStackLine", string.Format("Not implementing STACK {0} {1} on purpose", cStackItem.STACK.STACK_BN, cStackItem.STACK.STACK_PN), LogLevel.DEBUG);
            }
            return success;
        }

        /// <summary>
        /// Builds a location from the property mapping for the stack object type, block and
        /// property. The mapping's two types give one node when equal and two nodes otherwise, each
        /// with ObjectID 0. Unmapped keys give null. Block or property values outside 0 to 65535
        /// make the decimal-to-ushort cast throw an OverflowException.
        /// </summary>
        private CLocationID GetLocationIDForStack(decimal bn, decimal pn)
        {
            CLocationID locId = null;
            
            Tuple<ushort, ushort, ushort> stackCmdKey = new Tuple<ushort, ushort, ushort>((ushort) EPPT2RoomRCommon.EObjectTable.OI_G_TYPE_STACK, (ushort) bn, (ushort) pn);
            if (E2RCommon._PropertyMappingE2R.ContainsKey(stackCmdKey))
            {
                var mapping = E2RCommon._PropertyMappingE2R[stackCmdKey];

                //hard-code for stack settings loc id
                CIDNode node = new CIDNode
                {
                    ObjectID = 0,
                    Type = (uint)mapping.Item1
                };

                locId = new CLocationID
                {
                    VersionNumber = 1
                };

                if (mapping.Item1 == mapping.Item2)
                {
                    locId.IDNode = new CIDNode[1];
                    locId.IDNode[0] = node;
                }
                else
                {
                    locId.IDNode = new CIDNode[2];
                    locId.IDNode[0] = node;
                    node = new CIDNode
                    {
                        ObjectID = 0,
                        Type = (uint) mapping.Item2
                    };
                    locId.IDNode[1] = node;
                }
            }

            if (locId != null)
            {
                C1Packet.SPayload payload;
                locId.GetPayloadData(out payload);
                // TotalSize is taken from the payload header so the location's size matches its
                // serialized form.
                locId.TotalSize = payload.Header.PayloadLength;
            }

            return locId;
        }

        #endregion

        #region Voip
        private bool GetVoipCommands(string voipLiveValues, ref EPAT2RoomR.EErrorCodes error)
        {
            // Rows from index 2 are converted until a line containing "END". The first failed row
            // stops the table.
            bool success = true;
            string[] voipLiveTable = voipLiveValues.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            CVoipSettings cVoip = new CVoipSettings();

            //skip header and type
            for (int i = 2; i < voipLiveTable.Length; ++i)
            {
                if (voipLiveTable[i].Contains("END"))
                {
                    break;
                }
                success = ConvertVoipLine(voipLiveTable[i], ref error);
                if (!success)
                    break;
            }
            
            return success;
        }

        /// <summary>
        /// Columns are block number, property number and value. Every VTable device that
        /// IsVoipDevice accepts receives the value, live or not. success is the result of the last
        /// write, and stays true when there are no such devices or no location resolves.
        /// </summary>
        private bool ConvertVoipLine(string row, ref EPAT2RoomR.EErrorCodes error)
        {
            bool success = true;
            string[] lineData = row.Split(new char[] { ',' });

            //get values
            UInt16 blockNumber = MyConvert.ToUInt16(lineData[0]);
            decimal propID = MyConvert.ToDecimal(lineData[1]);
            foreach (CVTableDevice device in VTable.VTableDevice)
            {  
                //get loc id
                if (IsVoipDevice(device.DeviceType)) //not all types are voip/skype
                {
                    // The object number is fixed at 1 and the property number at 0 for the
                    // location lookup. The property itself is resolved separately below.
                    CLocationID locId = E2RCommon.GetRoomrLocationIdFromEPA(VTable, Kernel, false, device.IDNode.ObjectID, (ushort)EPPT2RoomRCommon.EObjectTable.OI_G_TYPE_VOIP, 1, blockNumber, 0);
                    if (locId != null)
                    {
                        //get property id and determine if the property type is live or not
                        bool isLivePropType;
                        uint propertyId = E2RCommon.GetRoomrPropertyIdFromEPA((decimal)EPPT2RoomRCommon.EObjectTable.OI_G_TYPE_VOIP, blockNumber, propID, out isLivePropType);
                        byte propTypeId = E2RCommon.GetPropertyTypeIdFromPropertyId(propertyId);
                        
                        //live and non live properties are both taken from the csv file.
                        success = Kernel.SetValue(locId, propertyId, ConvertValueToType(lineData[2], propTypeId));
                    }
                }
            }

            return success;
        }

        /// <summary>
        /// Nine device type constants count as VOIP capable. Any other type, including TIMP013,
        /// returns false.
        /// </summary>
        private bool IsVoipDevice(ushort deviceType)
        {
            switch (deviceType)
            {
                case (ushort)Constants.EDataType.DEVICE_ID_TIMP017:
                case (ushort)Constants.EDataType.DEVICE_ID_TIMP018:
                case (ushort)Constants.EDataType.DEVICE_ID_TIMP025:
                case (ushort)Constants.EDataType.DEVICE_ID_TIMP027:
                case (ushort)Constants.EDataType.DEVICE_ID_TIMP028:
                case (ushort)Constants.EDataType.DEVICE_ID_TIMP029:
                case (ushort)Constants.EDataType.DEVICE_ID_TIMP019:
                case (ushort)Constants.EDataType.DEVICE_ID_TIMP030:
                case (ushort)Constants.EDataType.DEVICE_ID_TIMP031:
                    return true;

                default:
                    return false;
            }
        }
        #endregion

        #region DANTE

        private bool GetDanteCommands(string devName, string danteLiveValues, ref List<IRCommand> cmds, ref EPAT2RoomR.EErrorCodes error)
        {
            // Rows from index 2 are converted until a line containing "END". The first failed row
            // stops the table.
            bool success = true;

            string[] danteLiveTable = danteLiveValues.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 2; i < danteLiveTable.Length; ++i)
            {
                if (danteLiveTable[i].Contains("END"))
                {
                    break;
                }
                // Direction comes from the title line. A title containing "RX" makes every row an
                // input, and any other title makes every row an output.
                bool isInput = danteLiveTable[0].Contains("RX");
                success = ConvertDanteLine(devName, danteLiveTable[i], ref cmds, ref error, isInput);
                if (!success)
                    break;
            }

            return success;
        }

        /// <summary>
        /// Column 0 is the channel number and column 1 its name. The row becomes a string set-value
        /// command for the name property at the channel's location on the named device. Without a
        /// location nothing is added and the row still succeeds. An exception while encoding the
        /// name returns false, which stops the table.
        /// </summary>
        private bool ConvertDanteLine(string devName, string row, ref List<IRCommand> cmds, ref EPAT2RoomR.EErrorCodes error, bool input)
        {
            bool success = true;
            string[] lineData = row.Split(new char[] { ',' });

            //create set value object
            CSetValue cDanteItem = new CSetValue();
            CTimpDeviceProps timpDevice = E2RCommon.GetTimpDeviceFromEPA(VTable, Kernel, devName);
            Tuple<Constants.EDataType, Constants.EDataType> uVals;
            //set loc id for rx/tx
            if (input)
            { 
                uVals = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.DANTE_INPUT_ID, Constants.EDataType.DANTE_INPUT_ID);
                bool isFound;
                cDanteItem.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(Kernel, VTable, false, (ushort)EPPT2RoomRCommon.EObjectTable.OI_DANTE_INPUT_B, MyConvert.ToUInt16(lineData[0]), 0, 0, timpDevice, null, uVals, out isFound);
            }
            else
            {
                uVals = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.DANTE_OUTPUT_ID, Constants.EDataType.DANTE_OUTPUT_ID);
                bool isFound;
                cDanteItem.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(Kernel, VTable, false, (ushort)EPPT2RoomRCommon.EObjectTable.OI_DANTE_OUTPUT_B, MyConvert.ToUInt16(lineData[0]), 0, 0, timpDevice, null, uVals, out isFound);

            }

            //set everything else in the command to roomr
            if (cDanteItem.LocationID != null)
            {
                // The command's ID is the ObjectID of the location's last node, the channel
                // itself.
                cDanteItem.ID = cDanteItem.LocationID.IDNode[cDanteItem.LocationID.IDNode.Length - 1].ObjectID;
                cDanteItem.PropertyID = (byte)EPPT2RoomRCommon.EPropertyID.dante_name;
                cDanteItem.PropertyTypeID = (byte)Constants.EDataType.STRING_ID;

                try
                {
                    // The name is encoded as a string value. The array length is recorded next to
                    // it.
                    byte[] byteValues = E2RCommon.GetValueArrayFromString(lineData[1], cDanteItem.PropertyTypeID);

                    cDanteItem.ValueArrayLength = (uint)byteValues.Length;
                    cDanteItem.ValueArray = byteValues;
                    cDanteItem.SuccessStatus = true;
                }
                catch
                {
                    return false;
                }

                // Packet data is prepared before the command joins the list.
                cDanteItem.GetPacketData();
                cmds.Add(cDanteItem);
            }

            return success;
        }

        #endregion

        #region NetworkPort

        private bool GetNetworkPortData(string devName, string networkPortData, ref EPAT2RoomR.EErrorCodes error)
        {
            bool success = true;

            string[] lines = networkPortData.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 2; i < lines.Length && success; ++i)
            {
                if (lines[i].Contains("END"))
                {
                    break;
                }
                success = ConvertNetworkLine(devName, lines[1], lines[i], ref error);
            }

            return success;
        }

        /// <summary>
        /// Column 0 picks the Ethernet value set: ETHERNET uses index 3, USB 4 and VOIP 5. When
        /// both a TIMP device and a huddle device are found, the huddle one wins. VLAN only uses
        /// the TIMP device's VoipVlan set, index 1. An unknown port or no device returns true
        /// without writing.
        /// </summary>
        private bool ConvertNetworkLine(string devName, string header, string row, ref EPAT2RoomR.EErrorCodes error)
        {
            bool success = true;
            
            E2RCommon.ThrowNotImplementedException("ConvertNetworkLine", string.Format("Converting line {0}, {1}", devName, row), LogLevel.DEBUG);

            string[] headers = header.Split(',');
            string[] lineData = row.Split(',');
                    
            CTimpDeviceProps timpDevice = E2RCommon.GetTimpDeviceFromEPA(VTable, Kernel, devName);
            CHuddleDeviceProps huddleDevice = E2RCommon.GetHuddleDeviceFromEPA(VTable, Kernel, devName);
            CEthernetValues ethernetValue = null;

            uint propID = 0;
            byte propTypeId = 0;
            
            //set loc id for network port, voip, vlan
            switch (lineData[0])
            {
                case "ETHERNET":
                    if (timpDevice != null)
                    {
                        ethernetValue = timpDevice.EthernetValues[3];
                    }

                    if (huddleDevice != null)
                    {
                        ethernetValue = huddleDevice.EthernetValues[3];
                    }
                    break;

                case "USB":
                    if (timpDevice != null)
                    {
                        ethernetValue = timpDevice.EthernetValues[4];
                    }

                    if (huddleDevice != null)
                    {
                        ethernetValue = huddleDevice.EthernetValues[4];
                    }
                    break;

                case "VOIP":
                    if (timpDevice != null)
                    {
                        ethernetValue = timpDevice.EthernetValues[5];
                    }

                    if (huddleDevice != null)
                    {
                        ethernetValue = huddleDevice.EthernetValues[5];
                    }
                    break;

                case "VLAN":
                    if (timpDevice != null)
                    {
                        ethernetValue = timpDevice.VoipVlan.EthernetValues[1];
                    }
                    break;

                default:
                    break;
            }


            if (ethernetValue == null)
            {
                return success;
            }

            // The remaining columns are matched against the header by position, so the header
            // needs at least as many columns as the row. success holds the result of the last
            // write.
            for (int i = 1; i < lineData.Length; ++i)
            {
                switch (headers[i])
                {
                    case "LINK_STATUS":
                        propID = (uint)EPPT2RoomRCommon.EPropertyID.link_status;
                        propTypeId = E2RCommon.GetPropertyTypeIdFromPropertyId(propID);
                        break;

                    case "MAC":
                        propID = (uint)EPPT2RoomRCommon.EPropertyID.mac_referance;
                        propTypeId = E2RCommon.GetPropertyTypeIdFromPropertyId(propID);
                        break;

                    case "IP":
                        propID = (uint)EPPT2RoomRCommon.EPropertyID.ip_address;
                        propTypeId = E2RCommon.GetPropertyTypeIdFromPropertyId(propID);
                        break;

                    case "SUBNET_MASK":
                        propID = (uint)EPPT2RoomRCommon.EPropertyID.subnet_mask;
                        propTypeId = E2RCommon.GetPropertyTypeIdFromPropertyId(propID);
                        break;

                    case "GATEWAY_IP":
                        propID = (uint)EPPT2RoomRCommon.EPropertyID.default_gateway;
                        propTypeId = E2RCommon.GetPropertyTypeIdFromPropertyId(propID);
                        break;

                    case "DNS_IP":
                        propID = (uint)EPPT2RoomRCommon.EPropertyID.dns_server_1;
                        propTypeId = E2RCommon.GetPropertyTypeIdFromPropertyId(propID);
                        break;

                    case "ALT_DNS_IP":
                        propID = (uint)EPPT2RoomRCommon.EPropertyID.dns_server_2;
                        propTypeId = E2RCommon.GetPropertyTypeIdFromPropertyId(propID);
                        break;

                }
                success = Kernel.SetValue(ethernetValue.LocationID, propID, ConvertValueToType(lineData[i], propTypeId));
            }
            
            return success;
        }


        #endregion

        #region Gating Group

        private bool GetGatingGroupCommands(string devName, string gatingGroupLiveValues, ref EPAT2RoomR.EErrorCodes error)
        {
            // Rows from index 2 are converted until a line containing "END" or the first failure.
            // A row without a location fails and stops the table.
            bool success = true;

            string[] lines = gatingGroupLiveValues.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 2; i < lines.Length && success; ++i)
            {
                if (lines[i].Contains("END"))
                {
                    break;
                }
                success = ConvertGatingGroupLine(devName, lines[i], ref error);
            }

            return success;
        }

        /// <summary>
        /// Columns 1 to 4 are the gating group number, block number, property number and value.
        /// Column 0 is not read. The location comes from system numbering for the gating group
        /// object with property number 0. Non-live properties are skipped and the row succeeds.
        /// </summary>
        private bool ConvertGatingGroupLine(string devName, string row, ref EPAT2RoomR.EErrorCodes error)
        {
            bool success = true;
            string[] lineData = row.Split(',');

            CGGMICCmd cGGMicItem = new CGGMICCmd();
            cGGMicItem.GGMIC.GGMIC_GGN = MyConvert.ToDecimal(lineData[1]);
            cGGMicItem.GGMIC.GGMIC_BN = MyConvert.ToDecimal(lineData[2]);
            cGGMicItem.GGMIC.GGMIC_PN = MyConvert.ToDecimal(lineData[3]);
            cGGMicItem.GGMIC.GGMIC_PV = lineData[4];

            var srcData = EPPT2RoomRCommon.GetEPDataFromSystemNumbering((decimal)EPPT2RoomRCommon.EObjectTable.OI_G_TYPE_GATING_GROUP, cGGMicItem.GGMIC.GGMIC_GGN);
            CLocationID locId = E2RCommon.GetRoomrLocationIdFromEPA(VTable, Kernel, false, srcData.Item1, srcData.Item2, srcData.Item3, cGGMicItem.GGMIC.GGMIC_BN, 0);
            if (locId == null)
            {
                return false;
            }

            bool isPropTypeLive;
            UInt32 propertyID = E2RCommon.GetRoomrPropertyIdFromEPA((decimal)EPPT2RoomRCommon.EObjectTable.OI_G_TYPE_GATING_GROUP, cGGMicItem.GGMIC.GGMIC_BN, cGGMicItem.GGMIC.GGMIC_PN, out isPropTypeLive);
            byte propTypeID = E2RCommon.GetPropertyTypeIdFromPropertyId(propertyID);


            if (isPropTypeLive)
            {
                string value;
                byte gatingGroupVal;
                //gating group is special, needs to be turned into the model id for Microphone type.
                if (byte.TryParse(cGGMicItem.GGMIC.GGMIC_PV, out gatingGroupVal))
                {
                    value = gatingGroupVal.ToString();
                }
                else
                {
                    value = GetModelIdFromName(cGGMicItem.GGMIC.GGMIC_PV);
                }

                success = Kernel.SetValue(locId, propertyID, ConvertValueToType(value, propTypeID));
            }
            return success;
        }

        /// <summary>
        /// Searches every configuration, not only active ones. The four microphone lists are
        /// checked in order: standard lists first, then beamforming and dialog. The first channel
        /// name that matches returns its ModelID as text. No match logs an error and returns an
        /// empty string.
        /// </summary>
        private string GetModelIdFromName(string name)
        {
            string theVal = string.Empty;

            //search physical rooms
            foreach (CPhysicalRoom pRoom in Kernel.PhysicalRooms)
            {
                foreach (CSubroom sRoom in pRoom.Subrooms)
                {
                    foreach (CAudioConfiguration config in sRoom.AudioConfigurations)
                    {
                        foreach (CMicrophone mic in ((CConfig)config).Microphones)
                        {
                            if (mic.ChannelName == name)
                            {
                                return mic.ModelID.ToString();
                            }
                        }

                        foreach (CStandardMicrophone standardMic in ((CConfig)config).StandardMicrophone)
                        {
                            if (standardMic.ChannelName == name)
                            {
                                return standardMic.ModelID.ToString();
                            }
                        }

                        foreach (CBeamFormingMicrophone beamMic in ((CConfig)config).BeamFormingMicrophones)
                        {
                            if (beamMic.ChannelName == name)
                            {
                                return beamMic.ModelID.ToString();
                            }
                        }

                        foreach (CDialogMicrophone diaMic in ((CConfig)config).DialogMicrophones)
                        {
                            if (diaMic.ChannelName == name)
                            {
                                return diaMic.ModelID.ToString();
                            }
                        }

                    }
                }
            }

            E2RCommon.ThrowNotImplementedException("GetModelIdFromName", string.Format("Could not find channel with name {0}", name), LogLevel.ERROR);

            return theVal;
        }

        #endregion

        
        #region Reference

        private bool GetReferenceCommands(ref List<IRCommand> cmds, ref EPAT2RoomR.EErrorCodes error, ref EConvertTypes converted)
        {
            // Three microphone lists produce SetCrosspointRef commands for entries with a non-zero
            // channel whose output reference is found. Stored virtual-reference rows then become
            // RESPOND_MATRIX_CMD packets. success changes only in that last loop, so it is the
            // last packet conversion result, or true when no rows are stored.
            bool success = true;

            //microphone
            if (E2RCommon._Microphones.ContainsKey("live"))
            {
                foreach (CTIMP013Microphone mic in E2RCommon._Microphones["live"])
                {
                    // A zero channel means the microphone has no reference assignment and no
                    // command is built for it.
                    if (mic.TIMP013MicrophoneEBUSS.EBUSS_CHAN != 0)
                    {
                        COutputRefCpt refCpt = new COutputRefCpt()
                        {
                            Route = true,
                            InputRoutableType = (short)ERoutableType.Microphone,
                            OutputRefCrosspointType = (ushort)Common.Utahsystem.CrosspointType.Crosspoint
                        };

                        //get input object information
                        var oData = EPPT2RoomRCommon.GetEPDataFromSystemNumbering((decimal)EPPT2RoomRCommon.EObjectTable.OI_G_TYPE_MICROPHONE, mic.ID);
                        
                        // The input channel is resolved from the microphone's system numbering
                        // entry, with Microphone as the routable type.
                        refCpt.InputChannelID = E2RCommon.GetRoomrLogicalChannelFromEPA(oData.Item1, (uint)refCpt.InputRoutableType, oData.Item3, Kernel, VTable);

                        // GetOutputRefType returns (0, 0, 0) when no output, speaker or virtual
                        // reference shares this channel. The later lookups then find nothing, and
                        // no command is added.
                        Tuple<byte, ushort, ushort> output = GetOutputRefType(mic.TIMP013MicrophoneEBUSS.EBUSS_CHAN);
                        bool outputRefObjectFound = false;
                        
                        //custom output references
                        if (output.Item2 == (ushort) EPPT2RoomRCommon.EObjectTable.OI_G_TYPE_VIRTUAL_REFERENCE)
                        {
                            //get output object custom reference information
                            refCpt.OutputRefPropsLocID = E2RCommon.GetRoomrLocationIdFromEPA(VTable, Kernel, false, output.Item1, output.Item2, output.Item3, 0, 0);

                            // For a virtual reference, the location set above is replaced by the
                            // custom reference props location when GetCustomOutputRef finds a
                            // match.
                            outputRefObjectFound = GetCustomOutputRef(refCpt, output);
                        }
                        else //regular
                        {
                            // Regular outputs and speakers are matched against the output
                            // reference props by the location of their output channel.
                            outputRefObjectFound = GetOutputRef(refCpt, output);
                        }

                        if (outputRefObjectFound)
                        {
                            // Only references with a resolved target become commands.
                            var refCmd = new CMatrixCmd();
                            refCmd.MatrixCmdType = (byte)CMatrixCmd.CommandTypeEnum.SetCrosspointRef;
                            refCmd.OutputRefCpt = refCpt;
                            cmds.Add(refCmd);
                        }
                    }
                }
                // The ReferenceCommands bit is set whenever a live microphone list exists, even if
                // none of its entries produced a command.
                converted |= EConvertTypes.ReferenceCommands;
            }

            //beamformer
            if (E2RCommon._BeamFormingMicrophones.ContainsKey("live"))
            {
                foreach (CTIMP013Beamforming_Mic mic in E2RCommon._BeamFormingMicrophones["live"])
                {
                    // The beamformer section repeats the microphone logic with the Beamformer
                    // routable type and the beamformer's system numbering.
                    if (mic.TIMP013Beamforming_MicEBUSS.TIMP013Beamforming_MicEBUSS_EBUSS_CHAN != 0)
                    {
                        COutputRefCpt refCpt = new COutputRefCpt()
                        {
                            Route = true,
                            InputRoutableType = (short)ERoutableType.Beamformer,
                            OutputRefCrosspointType = (ushort)Common.Utahsystem.CrosspointType.Crosspoint
                        };

                        //get input object information
                        var oData = EPPT2RoomRCommon.GetEPDataFromSystemNumbering((decimal)EPPT2RoomRCommon.EObjectTable.OI_G_TYPE_BEAM_FORMING, mic.ID);

                        refCpt.InputChannelID = E2RCommon.GetRoomrLogicalChannelFromEPA(oData.Item1, (uint)refCpt.InputRoutableType, oData.Item3, Kernel, VTable);

                        Tuple<byte, ushort, ushort> output = GetOutputRefType(mic.TIMP013Beamforming_MicEBUSS.TIMP013Beamforming_MicEBUSS_EBUSS_CHAN);
                        bool outputRefObjectFound = false;

                        //custom output references
                        if (output.Item2 == (ushort)EPPT2RoomRCommon.EObjectTable.OI_G_TYPE_VIRTUAL_REFERENCE)
                        {
                            //get output object custom reference information
                            refCpt.OutputRefPropsLocID = E2RCommon.GetRoomrLocationIdFromEPA(VTable, Kernel, false, output.Item1, output.Item2, output.Item3, 0, 0);

                            outputRefObjectFound = GetCustomOutputRef(refCpt, output);
                        }
                        else //regular
                        {
                            outputRefObjectFound = GetOutputRef(refCpt, output);
                        }

                        if (outputRefObjectFound)
                        {
                            var refCmd = new CMatrixCmd();
                            refCmd.MatrixCmdType = (byte)CMatrixCmd.CommandTypeEnum.SetCrosspointRef;
                            refCmd.OutputRefCpt = refCpt;
                            cmds.Add(refCmd);
                        }
                    }
                }
            }
            
            //sr microphone
            if (E2RCommon._SRMicrophones.ContainsKey("live"))
            {
                foreach (CTIMP018SRMicrophone srMic in E2RCommon._SRMicrophones["live"])
                {
                    // The SR microphone section repeats the same logic with the SRMicrophone
                    // routable type.
                    if (srMic.TIMP018SRMicrophoneEBUSS.TIMP018SRMicrophoneEBUSS_EBUSS_CHAN != 0)
                    {
                        COutputRefCpt refCpt = new COutputRefCpt()
                        {
                            Route = true,
                            InputRoutableType = (short)ERoutableType.SRMicrophone,
                            OutputRefCrosspointType = (ushort)Common.Utahsystem.CrosspointType.Crosspoint
                        };

                        //get input object information
                        var oData = EPPT2RoomRCommon.GetEPDataFromSystemNumbering((decimal)EPPT2RoomRCommon.EObjectTable.OI_G_TYPE_SR_MICROPHONE, srMic.ID);

                        refCpt.InputChannelID = E2RCommon.GetRoomrLogicalChannelFromEPA(oData.Item1, (uint)refCpt.InputRoutableType, oData.Item3, Kernel, VTable);

                        Tuple<byte, ushort, ushort> output = GetOutputRefType(srMic.TIMP018SRMicrophoneEBUSS.TIMP018SRMicrophoneEBUSS_EBUSS_CHAN);
                        bool outputRefObjectFound = false;

                        //custom output references
                        if (output.Item2 == (ushort)EPPT2RoomRCommon.EObjectTable.OI_G_TYPE_VIRTUAL_REFERENCE)
                        {
                            //get output object custom reference information
                            refCpt.OutputRefPropsLocID = E2RCommon.GetRoomrLocationIdFromEPA(VTable, Kernel, false, output.Item1, output.Item2, output.Item3, 0, 0);

                            outputRefObjectFound = GetCustomOutputRef(refCpt, output);
                        }
                        else //regular
                        {
                            outputRefObjectFound = GetOutputRef(refCpt, output);
                        }

                        if (outputRefObjectFound)
                        {
                            var refCmd = new CMatrixCmd();
                            refCmd.MatrixCmdType = (byte)CMatrixCmd.CommandTypeEnum.SetCrosspointRef;
                            refCmd.OutputRefCpt = refCpt;
                            cmds.Add(refCmd);
                        }
                    }
                }
            }
            
            //crosspoint output refs
            if (E2RCommon._Crosspoints.ContainsKey("live"))
            {
                // These are the raw matrix rows whose output was a virtual reference, stored by
                // ConvertMtxLine.
                foreach (CrosspointEntry crosspoint in E2RCommon._Crosspoints["live"])
                {
                    string payloadData = string.Empty;
                    crosspoint.GetEPACommandPayload(ref payloadData);

                    //create epa protocol object
                    CommPacketStructure mtxCmd = new CommPacketStructure(E2RCommon, Kernel)
                    {
                        CommandType = (uint)CommPacketStructure.CommandTypes.RESPOND_MATRIX_CMD,
                        PacketType = (uint)CommPacketStructure.PacketTypes.CMD,
                        Status = (uint)CommPacketStructure.StatusTypes.SUCCESS,
                        PayloadData = payloadData
                    };

                    IRCommand cmd;
                    bool isBeamFormingMicWanted;
                    // Each stored row is wrapped like a device response and converted. A failed
                    // conversion only omits that command.
                    success = CmdConverter.ConvertFromEpa(VTable, mtxCmd.GetDataStream(), out cmd, out isBeamFormingMicWanted);
                    if (success)
                    {
                        cmds.Add(cmd);
                    }
                }
            }

            return success;
        }

        /// <summary>
        /// Outputs are searched first and speakers afterwards, regardless of an earlier match, so a
        /// speaker sharing the channel replaces an output match. Virtual references are searched
        /// only when neither list matched. The result is the system numbering tuple of the chosen
        /// object.
        /// </summary>
        private Tuple<byte, ushort, ushort> GetOutputRefType(ushort eBUSS_CHAN)
        {
            Tuple<byte, ushort, ushort> chosenObj = new Tuple<byte, ushort, ushort>(0,0,0);

            bool found = false;
            // search output objects
            if (E2RCommon._Outputs.ContainsKey("live"))
            {
                foreach (CTIMP013Output_Line output in E2RCommon._Outputs["live"])
                {
                    if (output.TIMP013Output_LineEBUSS.EBUSS_REF_CHAN == eBUSS_CHAN)
                    {
                        E2RCommon.ThrowNotImplementedException("GetOutputRefType", string.Format("found ref chan {0} on output {1}", eBUSS_CHAN, output.ID), LogLevel.DEBUG);
                        chosenObj = EPPT2RoomRCommon.GetEPDataFromSystemNumbering((decimal)EPPT2RoomRCommon.EObjectTable.OI_G_TYPE_OUTPUT, output.ID);
                        found = true;
                        break;
                    }
                }
            }

            // search speaker objects 
            if (E2RCommon._Speakers.ContainsKey("live"))
            {
                foreach (CTIMP017Speaker spkr in E2RCommon._Speakers["live"])
                {
                    if (spkr.TIMP017SpeakerEBUSS.TIMP017SpeakerEBUSS_EBUSS_REF_CHAN == eBUSS_CHAN)
                    {
                        E2RCommon.ThrowNotImplementedException("GetOutputRefType", string.Format("found ref chan {0} on speaker {1}", eBUSS_CHAN, spkr.ID), LogLevel.DEBUG);
                        chosenObj = EPPT2RoomRCommon.GetEPDataFromSystemNumbering((decimal)EPPT2RoomRCommon.EObjectTable.OI_G_TYPE_SPEAKER, spkr.ID);
                        found = true;
                        break;
                    }
                }
            }

            if (!found)
            {
                // search virtual reference objects
                if (E2RCommon._VirtualRefs.ContainsKey("live"))
                {
                    foreach (CTIMP013Virtual_Reference vRef in E2RCommon._VirtualRefs["live"])
                    {
                        if (vRef.TIMP013Virtual_ReferenceEBUSS.TIMP013Virtual_ReferenceEBUSS_EBUSS_REF_CHAN == eBUSS_CHAN)
                        {
                            E2RCommon.ThrowNotImplementedException("GetOutputRefType", string.Format("found ref chan {0} on vref {1}", eBUSS_CHAN, vRef.ID), LogLevel.DEBUG);
                            chosenObj = EPPT2RoomRCommon.GetEPDataFromSystemNumbering((decimal)EPPT2RoomRCommon.EObjectTable.OI_G_TYPE_VIRTUAL_REFERENCE, vRef.ID);
                            found = true;
                            break;
                        }
                    }
                }
            } 

            return chosenObj;
        }

        /// <summary>
        /// Resolves the output tuple to a location and returns the first output reference props
        /// whose output channel location is equal to it. Only the first audio configuration of each
        /// subroom is searched.
        /// </summary>
        private bool GetOutputRef(COutputRefCpt cpt, Tuple<byte, ushort, ushort> output)
        {
            bool found = false;
            
            CLocationID locId = E2RCommon.GetRoomrLocationIdFromEPA(VTable, Kernel, false, output.Item1, output.Item2, output.Item3, 0, 0);

            foreach (CPhysicalRoom pRoom in Kernel.PhysicalRooms)
            {
                foreach (CSubroom sRoom in pRoom.Subrooms)
                {
                    foreach (COutputRefProps output_ref in ((CConfig)sRoom.AudioConfigurations[0]).OutputRefPropsArray)
                    {
                        //this means we found a match on the output loc id
                        if (output_ref.OutputChannelLocationID.Equals(locId))
                        {
                            cpt.OutputRefPropsLocID = output_ref.LocationID;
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
        /// Matches custom reference props whose ID equals the tuple's number minus one and whose
        /// first node ObjectID equals the model id derived from Item1. A number of 4 matches ID 3.
        /// Only the first audio configuration of each subroom is searched.
        /// </summary>
        private bool GetCustomOutputRef(COutputRefCpt cpt, Tuple<byte, ushort, ushort> t2)
        {
            bool found = false;

            //search physical rooms
            foreach (CPhysicalRoom pRoom in Kernel.PhysicalRooms)
            {
                foreach (CSubroom sRoom in pRoom.Subrooms)
                {
                    foreach (COutputRefCustomProps output_customRef in ((CConfig)sRoom.AudioConfigurations[0]).OutputRefCustomPropsArray)
                    {
                        //virtual references don't truely have object model ids, only system numbering/template ids. 
                        uint modelId = E2RCommon.GetModelIDFromFwDid(t2.Item1, Kernel);

                        //match custom output props array id with the system numbering/template id.
                        if (output_customRef.ID == t2.Item3 - 1 && modelId == output_customRef.LocationID.IDNode[0].ObjectID)
                        {
                            cpt.OutputRefPropsLocID = output_customRef.LocationID;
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
        #endregion

        #endregion

    }//end class
}//end namespace
