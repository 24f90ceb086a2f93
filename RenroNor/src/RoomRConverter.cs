using System;
using System.Collections.Generic;
using System.IO;
using DaldaVan;
using Common;
using static RenroNor.EPAT2RoomR;
using ICSharpCode.SharpZipLib.Zip;
using RmrProtocol_V10;
using Slf;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using static RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RenroNor
{
    /// <summary>
    /// Converts a Device Kernel version 8.0 or later into a RoomR VTable, while adding
    /// creative labels and reducing device commands into RoomR events and actions
    /// </summary>
    public partial class RoomRConverter
    {
        /// <summary>
        /// Creates a converter that uses the shared common services and command converter.
        /// </summary>
        /// <param name="_Common">shared common services used for logging.</param>
        /// <param name="_CommandConverter">converter used for individual commands.</param>
        public RoomRConverter(EPPT2RoomRCommon _Common, CommandConverter _CommandConverter)
        {
            E2RCommon = _Common;
            CommandConverter = _CommandConverter;
            BuildDeviceEndpointMapping();
        }

        /// <summary>Shared common services.</summary>
        internal EPPT2RoomRCommon E2RCommon { get; }

        /// <summary>Converter used for individual commands.</summary>
        internal CommandConverter CommandConverter { get; }

        /// <summary>The kernel to convert.</summary>
        public CKernel Kernel { get; set; }

        /// <summary>The vtable used during the conversion.</summary>
        private CVTable VTable { get; set; }

        /// <summary>
        /// Convert a kernel into a directory of CSV files that match the required
        /// input for the EPAT:RoomR converter.
        /// </summary>
        /// <param name="vtable">container for all of the device mappings - see <see cref="CVTable"/>.</param>
        /// <param name="csvDestinationPath">where to put the .csv output - required.</param>
        /// <param name="error"><see cref="EPAT2RoomR.EErrorCodes"/></param>
        /// <param name="push">whether or not the commands should be pushed to a system</param>
        /// <returns><c>true</c> when the operation has succeeded; otherwise <c>false</c>. When returning
        /// <c>false</c> check the <see cref="EPAT2RoomR.EErrorCodes"/> for the associated error.</returns>
        public bool ConvertToCSV(ref CVTable vtable, string csvDestinationPath, ref EErrorCodes error, bool push)
        {
            bool retVal = true;

            if (Kernel == null)
            {
                error = EErrorCodes.KernelIsNull;
                retVal = false;
            }
            else
            {
                // Deleting and recreating the output directory can fail briefly, for example while
                // another process still holds a handle on a file in it, so this step is tried up
                // to three times with 50 ms between tries. A successful pass leaves through the
                // break; a failure falls through to continue.
                for (int count = 0; count < 3; count++)
                {
                    try
                    {
                        if (Directory.Exists(csvDestinationPath))
                        {
                            // Any earlier contents are removed recursively, so the directory only
                            // ever holds the files written by this run plus the copied beam file.
                            Directory.Delete(csvDestinationPath, true);
                        }
                        Directory.CreateDirectory(csvDestinationPath);    // due to the previous catch in calling function
                        // The write steps and the beam file copy resolve their paths against this
                        // field, so it has to be set before either of them runs.
                        _DestinationDirectory = csvDestinationPath;
                    }
                    catch (Exception e)
                    {
                        // Only the third failure (count 2) is reported, as
                        // DestinationDirectoryCreationFailed. The two earlier failures are
                        // swallowed and only wait before the next try.
                        if (count >= 2)
                        {
                            E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, "Threw exception: " + e.Message, Slf.LogLevel.ERROR);
                            retVal = false;
                            error = EErrorCodes.DestinationDirectoryCreationFailed;
                        }
                        else
                        {
                            System.Threading.Thread.Sleep(50);
                        }
                        continue;
                    }
                    break;      // break loop only from success
                }
            }

            // Every conversion step is skipped when the kernel was null or the directory could not
            // be prepared. The error set above is then what the caller gets back.
            if (retVal == true)
            {
                // directory is now created for the caller
                InitMemberData(push);
           
                // ensure the vtable is properly formatted
                UpdateVTable(ref vtable);
                // The vtable is only stored after UpdateVTable has normalised it. ParseKernel and
                // the write steps read this stored copy.
                VTable = vtable;

                // Parse the kernel into the member dictionaries
                E2RCommon.ThrowNotImplementedException("ConvertToCSV", "Parsing File", LogLevel.INFO);
                // ParseKernel reports problems only through error and does not change retVal. The
                // result therefore depends on WriteDataToFiles and the beam file copy.
                ParseKernel(ref error);

                // Write the directory's csv files
                E2RCommon.ThrowNotImplementedException("ConvertToCSV", "Writing Files", LogLevel.INFO);
                retVal = WriteDataToFiles(ref error);
                E2RCommon.ThrowNotImplementedException("ConvertToCSV", string.Format("Writing Files returned {0}", retVal), LogLevel.INFO);
            }

            if (retVal == true)
            {
                E2RCommon.ThrowNotImplementedException("ConvertToCSV", "Copying Beam File", LogLevel.INFO);
                // Running out of the beam definition file turns an otherwise complete conversion
                // into a false result. The CSV files written before this point remain in the
                // directory.
                retVal = CopyBeamFileToCSVFolder();
            }

            return retVal;


        }

        /// <summary>
        /// Copies the Beam Definition file to the CSV Directory.
        /// </summary>
        /// <returns></returns>
        private bool CopyBeamFileToCSVFolder()
        {
            bool retVal = true;

            // Now copy the beam file to the destination directory
            string sourceFileName = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), _BeamConfigFileName);
            // The beam definition file is looked up next to the executing assembly, not in the
            // kernel's location. When it is missing there, the method returns false without
            // throwing.
            if (File.Exists(sourceFileName))
            {
                try
                {
                    // An existing copy in the destination is overwritten. Any failure to copy is
                    // swallowed and reported only as false.
                    File.Copy(sourceFileName, Path.Combine(_DestinationDirectory, _BeamConfigFileName), true);
                }
                catch
                {
                    // can't think of anything to do with this except move on
                    retVal = false;
                }
            }
            else
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Reads a directory of CSV tables and converts their live values into RoomR commands.
        /// </summary>
        /// <param name="directoryToFileSet">directory holding the table files.</param>
        /// <param name="commands">receives the converted commands.</param>
        /// <param name="error"><see cref="EPAT2RoomR.EErrorCodes"/></param>
        /// <param name="vtableCmd">receives the vtable command built from the VBox and PLink tables.</param>
        /// <returns>false when any conversion step failed.</returns>
        public bool ConvertLiveValues(string directoryToFileSet, ref List<IRCommand> commands, ref EErrorCodes error, ref CVTableCmd vtableCmd)
        {
            bool retVal = true;
            error = EErrorCodes.None;
            EConvertTypes convertedTypes = EConvertTypes.None;

            // Member data is reset with push set to false, because reading tables back never
            // pushes commands.
            InitMemberData(false);

            List<Tuple<string, string, string>> tables = new List<Tuple<string, string, string>>();
            GetTables(directoryToFileSet, tables);

            // the VBox table has to be handled first
            string tableText = GetVboxTable(ref tables);
            // When no VBox table is found, an empty string comes back and this block is skipped.
            // VTable then takes whatever vtable the caller passed in, which may be null.
            if (tableText.Length > 0)
            {
                retVal = GetVBoxCommands(tableText, ref vtableCmd);
                convertedTypes |= EConvertTypes.VBoxTable;
            }
            VTable = vtableCmd.VTable;

            // then every PLink table
            string plinkName = string.Empty;
            // GetPlinkTable returns one PLink table per call, and an empty string once none is
            // left. The loop therefore handles every PLink table and ends on the first empty
            // result.
            do
            {
                tableText = GetPlinkTable(ref tables, ref plinkName);
                if (tableText.Length > 0)
                {
                    retVal &= GetPlinkEntries(tableText, plinkName, ref vtableCmd);
                    convertedTypes |= EConvertTypes.PLinkTable;
                }
            } while (tableText != string.Empty);

            // room settings are taken out of the list before the remaining tables
            for (int index = tables.Count - 1; index >= 0; index--)
            {
                string roomTable = tables[index].Item2;
                // A table's title is the text before its first hyphen, as in "VBOX TABLE - START".
                // A table text without a hyphen makes IndexOf return -1, and Substring then
                // throws.
                string roomTitle = roomTable.Substring(0, roomTable.IndexOf('-', 0));
                if (roomTitle.Contains(_RoomSettingsPrefix))
                {
                    retVal &= GetRoomCommands(roomTable, ref commands);
                    tables.RemoveAt(index);
                    convertedTypes |= EConvertTypes.RoomCommands;
                }
            }

            // The vtable command is put at the front of the list, ahead of the room commands
            // already added, so it comes before every other command.
            if (vtableCmd.VTable != null)
            {
                commands.Insert(0, vtableCmd);
            }

            // Each table is matched by a substring of its title, and only the first matching
            // branch runs. The order of the branches therefore decides how a title that contains
            // several keywords is handled.
            foreach (Tuple<string, string, string> table in tables)
            {
                string title = table.Item2.Substring(0, table.Item2.IndexOf('-', 0));
                if (title.Contains("END POINT"))
                {
                    retVal &= GetEndPointCommands(table.Item2, ref commands);
                    convertedTypes |= EConvertTypes.EndPointCommands;
                }
                else if (title.Contains("MATRIX"))
                {
                    retVal &= GetMatrixCommands(table.Item2, ref commands);
                    convertedTypes |= EConvertTypes.MatrixCommands;
                }
                else if (title.Contains(_DevicePrefix) && !title.Contains("VBOX"))
                {
                    retVal &= GetBoxCommands(table.Item1, table.Item2, ref commands);
                    convertedTypes |= EConvertTypes.BoxCommands;
                }
                else if (title.Contains(_StackPrefix))
                {
                    retVal &= GetStackCommands(table.Item2, ref commands);
                    convertedTypes |= EConvertTypes.StackCommands;
                }
                else if (title.Contains("VOIP"))
                {
                    retVal &= GetVoipCommands(table.Item2, ref commands);
                    convertedTypes |= EConvertTypes.VoipCommands;
                }
                else if (title.Contains("DANTE"))
                {
                    retVal &= GetDanteCommands(table.Item1, table.Item2, ref commands);
                    convertedTypes |= EConvertTypes.DanteCommands;
                }
                else if (title.Contains("NETWORK PORT"))
                {
                    // Network port data is stored in member state rather than added as commands.
                    retVal &= GetNetworkPortData(table.Item1, table.Item2);
                    convertedTypes |= EConvertTypes.NetworkPort;
                }
                else if (title.Contains("GATING GROUP"))
                {
                    retVal &= GetGatingGroupCommands(table.Item2, ref commands);
                    convertedTypes |= EConvertTypes.GatingGroupCommands;
                }
                else if (title.Contains("CAMERA TRUTH"))
                {
                    retVal &= GetTruthTableCommands(table.Item1, table.Item2, table.Item3, ref commands);
                    convertedTypes |= EConvertTypes.TruthTableCommands;
                }
                else if (title.Contains("VISCA PRESETS"))
                {
                    retVal &= GetCameraPresetCommands(table.Item1, table.Item2, table.Item3, ref commands);
                    convertedTypes |= EConvertTypes.CameraPresetCommands;
                }
            }

            // references are only needed when end points or matrix entries were converted
            if ((convertedTypes & EConvertTypes.EndPointCommands) == EConvertTypes.EndPointCommands ||
                (convertedTypes & EConvertTypes.MatrixCommands) == EConvertTypes.MatrixCommands)
            {
                retVal &= GetReferenceCommands(ref commands, ref convertedTypes);
            }

            return retVal;
        }

        /// <summary>
        /// Copies the identifying values of a device into its vtable entry.
        /// </summary>
        private void CopyDevToVBox(CTimpDeviceProps robj, ref CVTableDevice vobj)
        {
            // Only the first IDNode of the location ID is copied. A device whose LocationID has no
            // IDNode entries throws here.
            vobj.IDNode.ObjectID = robj.LocationID.IDNode[0].ObjectID;
            vobj.IDNode.Type = robj.LocationID.IDNode[0].Type;
            vobj.Name = robj.Name;
            vobj.SerialNumber = robj.SerialNumber;
        }

        /// <summary>
        /// Copies the identifying values of a huddle device into its vtable entry.
        /// </summary>
        private void CopyDevToVBox(CHuddleDeviceProps robj, ref CVTableDevice vobj)
        {
            // Like the other overload, only the first IDNode of the location ID is used.
            vobj.IDNode.ObjectID = robj.LocationID.IDNode[0].ObjectID;
            vobj.IDNode.Type = robj.LocationID.IDNode[0].Type;
            vobj.Name = robj.Name;
            vobj.SerialNumber = robj.SerialNumber;
        }

        /// <summary>
        /// Copies the identifying values of a Dialog 360 device into its vtable entry.
        /// </summary>
        private void CopyDevToVBox(CDialog360DeviceProps robj, ref CVTableDevice vobj)
        {
            // Like the other overloads, only the first IDNode of the location ID is used.
            vobj.IDNode.ObjectID = robj.LocationID.IDNode[0].ObjectID;
            vobj.IDNode.Type = robj.LocationID.IDNode[0].Type;
            vobj.Name = robj.Name;
            vobj.SerialNumber = robj.SerialNumber;
        }
    }

    /// <summary>
    /// Convert an in-use room with its device's to equivalent RoomR commands.
    /// </summary>
    public partial class RoomRConverter
    {
        #region Constants
        /// <summary>
        /// contains the latest beam commands and gate commands that need to be modified
        /// </summary>
        private const string _BeamConfigFileName = "BMA360BeamDefinition.txt";

        /// <summary>Revision prefix for output files.</summary>
        private const string _RevisionLine = "Revision: {0}{1}";
        /// <summary>Timestamp prefix for output files</summary>
        private const string _TimestampLine = "Timestamp: {0}{1}{1}";

        // Keys expected in the VTABLE dictionaries
        /// <summary>Key for Device Table</summary>
        private const string _DevicePrefix = "BOX";
        /// <summary>Key for macro "clear matrix" entry</summary>
        private const string _ClearMatrixPrefix = "CLRMATRIX";
        /// <summary>Key for endpoint table</summary>
        private const string _EndPointPrefix = "EP";
        /// <summary>Key for endpoint file CSV name prefix</summary>
        private const string _EndPointFilePrefix = "EPCF";
        /// <summary>Key for "factory default" macro entry</summary>
        private const string _FactoryDefaultPrefix = "FACTORYDEFAULT";
        /// <summary>Key for "filter" mute statement</summary>
        private const string _FilterPrefix = "FILTER";
        /// <summary>Key for matrix crosspoint assignments</summary>
        private const string _CrosspointPrefix = "MT";
        /// <summary>Key for macro file CSV name prefix</summary>
        private const string _MacroFilePrefix = "MCCF";
        /// <summary>Key for matrix file CSV name prefix</summary>
        private const string _MatrixFilePrefix = "MTCF";
        /// <summary>Key for "RESET" Command</summary>
        private const string _ResetPrefix = "RESET";
        /// <summary>Key for Room Settings</summary>
        private const string _RoomSettingsPrefix = "ROOM";
        /// <summary>Key for "Shutdown" macro entry</summary>
        private const string _ShutdownPrefix = "SHUTDOWN";
        /// <summary>Key for "SHUTDOWN_PREPARE" macro entry</summary>
        private const string _ShutdownPrepPrefix = "SHUTDOWNPREP";
        /// <summary>Key for device stack level entries</summary>
        private const string _StackPrefix = "STACK";
        /// <summary>Key for the events which fire based off of the room MT, used for things such as wildcard converstions</summary>
        private const string _TimedEventsPrefix = "TIMEDEVENTS";
        /// <summary>Key for the room change event, usesd to evaluate where wildcards need to resolve endpoints</summary>
        /// <remarks>VERSION - RESET: ROOM SETTINGS 1, 1: {00002608-184A-0000-C000-0000-00408FE01000}</remarks>
        private const string _VersionPrefix = "VERSION";
        /// <summary>Key for "WAIT or PAUSE" macro entry</summary>
        private const string _WaitPrefix = "WAIT";

        /// <summary>The desired suffix for the Kernel Macro to CSV file</summary>
        private const string _MacroFileNameSuffix = "";

        /// <summary>Start of the Macro Definition File format for Management's EPAT:RoomR.</summary>
        private const string _MacroHeader =
            "MACRO CONFIGURATION FILE{0}{0}";
        /// <summary>
        /// The table format strings take Environment-style line breaks through {0}. A format ending
        /// in {0}{0} leaves a blank line before the next section.
        /// </summary>
        private const string _MacroTableStart =
            "MACRO CONFIGURATION TABLE - START{0}";
        private const string _MacroTableHeader =
            "SERIAL CMD PREFIX,C2,C3,C4,C5,C6,C7{0}";
        private const string _MacroTableEnd =
            "MACRO CONFIGURATION TABLE - END{0}{0}";

        /// <summary>The desired suffix for the Kernel Matrix to CSV file</summary>
        private const string _MatrixFileNameSuffix = "MTCF";

        /// <summary>Start of the Matrix configuration file format for Management's EPAT:RoomR.</summary>
        private const string _MatrixHeader =
            "MATRIX CONFIGURATION FILE{0}{0}";
        private const string _MatrixTableStart =
            "MATRIX CONFIGURATION TABLE - START{0}";
        /// <summary>
        /// These column names form the header row that readers of the matrix file match against.
        /// The order of the columns has to stay the same as the order in which each row is written.
        /// </summary>
        private const string _MatrixTableHeader =
            "EPTI,EPNI,EPTO,EPNO,CPE,CPAT,CPAV{0}";
        private const string _MatrixTableEnd =
            "MATRIX CONFIGURATION TABLE - END{0}{0}";


        /// <summary>The desired suffix for the Kernel End Points to CSV file</summary>
        private const string _EndPointFileNameSuffix = "_EPCF";

        /// <summary>Start of the End Point Configuration File format for Management's EPAT:RoomR.</summary>
        private const string _EndPointHeader =
            "END POINT CONFIGURATION FILE{0}{0}";
        private const string _EndPointTableStart =
            "END POINT CONFIGURATION TABLE - START{0}";
        /// <summary>
        /// This header row names the columns of every endpoint row, so the row output has to keep
        /// the same five-column order.
        /// </summary>
        private const string _EndPointTableHeader =
            "EPT,EPN,BN,PN,PV{0}";
        private const string _EndPointTableEnd =
            "END POINT CONFIGURATION TABLE - END{0}";


        /// <summary>The desired suffix for the Kernel Group File.</summary>
        private const string _GroupFileNameSuffix = "";

        /// <summary>Start of the Group Definition Files.</summary>
        private const string _GroupHeader =
            "GROUP{0}{0}";
        private const string _GroupTableStart =
            "GROUP TABLE - START{0}";
        private const string _GroupTableHeader =
            "EPT,EPN{0}";
        private const string _GroupTableEnd =
            "GROUP TABLE - END{0}{0}";

        /// <summary>The desired suffix for the Kernel GPIO File.</summary>
        private const string _GpioFileNameSuffix = "_GPIO";
        private const string _GpioFileName = "GPIOTable";

        /// <summary>
        /// The high and low GPIO states are written as these two-character codes, not as numbers.
        /// </summary>
        private const string _GpioHighString = "10";
        private const string _GpioLowString = "01";

        /// <summary>
        /// Custom Event file definition per Management:
        ///      GlobalPortEventTable.txt
        ///      each row contains an event definition
        ///      Columns:
        ///          0 - Event
        ///          1 - RoomR formatted command
        ///          2 - Argument number (not used at this point)
        ///          3 - Destination number
        ///
        ///      After the command row,
        ///      Destination Table:
        ///          0 - Destination number (corresponds with destination number in command string
        ///          1 - destination IP
        ///          2 - destination Port
        /// </summary>
        private const string _CustomEventsFileName = "GlobalPortEventTable";
        private const string _CustomEventsFileNameSuffix = ".txt";
        /// <summary>
        /// The event table and the destination table are written into the same file. The event
        /// table's DESTINATION column refers to a row in the destination table that follows it.
        /// </summary>
        private const string _CustomEventsEventTableStart = "GLOBAL PORT EVENT TABLE - START{0}";
        private const string _CustomEventsEventTableHeader = "EVENT,COMMAND,ARGUMENT,DESTINATION{0}";
        private const string _CustomEventsEventTableEnd =
            "GLOBAL PORT EVENT TABLE - END{0}{0}";
        private const string _CustomEventsDestinationTableStart = "GLOBAL PORT DESTINATION TABLE - START{0}";
        private const string _CustomEventsDestinationTableHeader = "LISTEN PORT,DESTINATION IP,DESTINATION PORT{0}";
        private const string _CustomEventsDestinationTableEnd =
            "GLOBAL PORT DESTINATION TABLE - END{0}";


        /// <summary>
        /// Timer Event file definition per Management:
        ///      TimedEvents.txt
        ///      each row contains an event that should be executed on a timed frequency
        ///      Columns:
        ///          0 - Minutes (0-59)
        ///          1 - Hour (00 - 23)
        ///          2 - Day of Month (1-28/29/30/31) - depending on the month
        ///          3 - Month (1-12)
        ///          4 - Day of week (1-DayOfMonth for the month, 1-Sunday, 2-Monday, 3-Tuesday, 4-Wednesday, 5-Thursday, 6-Friday, 7-Saturday)
        ///          5 - Year (1600-9999)
        ///          6 - Command / Action
        ///          7 - command comment
        /// </summary>
        private const string _TimersFileName = "TimedEvents";
        private const string _TimersFileNameSuffix = ".txt";
        private const string _TimersHeader = "TIMED EVENT CONFIGURATION FILE{0}{0}";
        private const string _TimersTableStart = "TIMED EVENT TABLE - START{0}";
        /// <summary>
        /// The eight column names follow the order described above, with the command and comment
        /// placed after the five schedule fields and the year.
        /// </summary>
        private const string _TimersTableHeader = "MIN,HOUR,DAY OF MONTH,MONTH,DAY OF WEEK,YEAR,COMMAND,COMMENT{0}";
        private const string _TimersTableEnd = "TIMED EVENT TABLE - END{0}";

        /// <summary>Name of the monolithic VBox Table that must be present.</summary>
        private const string _VBoxName = "vboxtable";
        private const string _VBoxNameSuffix = ".txt";
        private const string _VBoxHeader =
            "VBOX TABLE{0}{0}";
        private const string _VBoxTableStart =
            "VBOX TABLE - START{0}";
        /// <summary>
        /// Each row of the VBox table describes one box. The VBox table is read back before any
        /// PLink table, as in ConvertLiveValues.
        /// </summary>
        private const string _VBoxTableHeader =
            "BOX MODEL,BOX SERIAL No,GLINK ORDER,BOX DID,BOX LABEL{0}";
        private const string _VBoxTableEnd =
            "VBOX TABLE - END{0}";

        /// <summary>
        /// GLink Assignment file definition per Management:
        ///      EbussAssignmentTable.txt
        ///      each row contains a unique EBUSS that exists on a device and maps to another EPT/EPN
        ///      Columns:
        ///          0 - OUTPUT EPT Text
        ///          1 - OUTPUT EPT Numeric
        ///          2 - SYSTEM EPN
        ///          3 - EBUSS Number
        /// </summary>
        private const string _GLinkAssignmentFileName = "EbussAssignmentTable";
        private const string _GLinkAssignmentFileNameSuffix = ".txt";
        private const string _GLinkAssignmentHeader =
            "EBUSS ASSIGNMENT TABLE{0}{0}";
        private const string _GLinkAssignmentTableStart =
            "EBUSS ASSIGNMENT TABLE - START{0}";
        private const string _GLinkAssignmentTableHeader =
            "OUTPUT EPT TEXT,OUTPUT EPT NUMERIC,SYSTEM EPN,EBUSS NUMBER{0}";
        private const string _GLinkAssignmentTableEnd =
            "EBUSS ASSIGNMENT TABLE - END{0}{0}";

        /// <summary>
        /// Voip Settings file definition per Management:
        ///      VoipSettingsCFG.txt
        ///      each row contains a configuration values regarding the voip configuration
        ///      Columns:
        ///          0 - BN
        ///          1 - PN
        ///          2 - PV
        /// </summary>
        private const string _VoipSettingsFileName = "VoipSettingsCFG";
        private const string _VoipSettingsFileNameSuffix = ".txt";
        private const string _VoipSettingsHeader =
            "VOIP CONFIGURATION FILE{0}{0}";
        private const string _VoipSettingsTableStart =
            "VOIP SETTINGS CONFIGURATION TABLE - START{0}";
        private const string _VoipSettingsTableHeader =
            "BN,PN,PV{0}";
        private const string _VoipSettingsTableEnd =
            "VOIP SETTINGS CONFIGURATION TABLE - END{0}";

        /// <summary>
        /// Voip Media file definition per Management:
        ///      c1_media.txt
        ///      each row contains the RTP configuration values regarding the voip configuration.  The file is not required if defaults
        ///      values are supported by RoomR.  The data in the "c1_media.txt"file replaces the default configuration upon migration.
        ///      Columns:
        ///          0 - context
        ///          1 - Setting
        /// </summary>
        private const string _VoipMediaFileName = "c1_media";
        private const string _VoipMediaFileNameSuffix = ".txt";
        private const string _VoipMediaHeader =
            "MEDIA{0}{0}";
        private const string _VoipMediaTableStart =
            "MEDIA SETTINGS TABLE - START{0}";
        private const string _VoipMediaTableHeader =
            "SETTINGS{0}";
        private const string _VoipMediaTableEnd =
            "MEDIA SETTINGS TABLE - END{0}";

        /// <summary>
        /// {0} and {1} are payload type numbers that are filled in when the media line is written.
        /// Each string in the arrays below becomes one line of the media file.
        /// </summary>
        private const string _VoipMediaCustom1 =
            "m=audio 0 RTP/AVP {0} {1}";
        /// <summary>
        /// The %%% markers are left in the text exactly as written. Nothing in these constants
        /// fills them in.
        /// </summary>
        private readonly string[] _VoipMediaRequired1 = new string[]{
            "v=0",
            "o=rtp/1 0 0 IN IP4 %%%",
            "s=ExampleCorp.Rel-0.01",
            "c=IN IP4 %%%",
            "t=0 0",
        };
        private readonly string[] _VoipMediaRequired2 = new string[]{
            "a=rtpmap:0 PCMU/8000",
            "a=rtpmap:8 PCMA/8000",
            "a=rtpmap:9 G722/8000",
        };
        /// <summary>
        /// {0} is filled with the telephone-event payload number. The same number appears in both
        /// the rtpmap line and the fmtp line, so both lines must get the same value.
        /// </summary>
        private readonly string[] _VoipMediaRequired3 = new string[]{
            "a=rtpmap:{0} telephone-event/8000",
            "a=fmtp:{0} 0-11",
        };
        private readonly string[] _VoipMediaRequired4 = new string[]{
            "a=ptime:20",
            "a=maxptime:20",
            "a=sendrecv",
        };

        /// <summary>
        /// Voip Dialplan file definition per Management:
        ///      c1_dialplan.txt
        ///      each row contains a dialplan entry and responding action.  There really needs to be a dialplan stanza that is used as bucket to fill the required
        ///      values which are not supported by the DeviceKernel file format.
        ///      Columns:
        ///          0 - context
        ///          1 - exten
        ///          2 - extension
        ///          3 - params
        /// </summary>
        private const string _VoipDialplanFileName = "c1_dialplan";
        private const string _VoipDialplanFileNameSuffix = ".txt";
        private const string _VoipDialplanHeader =
            "DIAL PLAN{0}{0}";
        private const string _VoipDialplanTableStart =
            "DIAL PLAN SETTINGS TABLE - START{0}";
        private const string _VoipDialplanTableHeader =
            "SETTINGS{0}";
        private const string _VoipDialplanTableEnd =
            "DIAL PLAN SETTINGS TABLE - END{0}";

        /// <summary>The default value for the dialplan context</summary>
        private const string _VoipDialplanDefault = "911|[8-9]xxx|600x|xxxxxxxxxL";

        /// <summary>
        /// Gating Group Configuration file definition per Management:
        ///      GatingGroupConfiguration.txt
        ///      each row contains a property and property values pertaining to a specific gating group. 
        ///      Columns:
        ///          0 - Gating Group ID
        ///          1 - Gating Group number
        ///          2 - Property name
        ///          3 - Property value
        /// </summary>
        private const string _GatingGroupConfigFileName = "GatingGroupConfiguration";
        private const string _GatingGroupConfigFileNameSuffix = ".txt";
        private const string _GatingGroupConfigHeader = "GATING GROUP CONFIGURATION FILE{0}{0}";
        private const string _GatingGroupConfigTableStart = "GATING GROUP CONFIGURATION TABLE - START{0}";
        private const string _GatingGroupConfigTableHeader = "GGT,GGN,BN,PN,PV{0}";
        private const string _GatingGroupConfigTableEnd = "GATING GROUP CONFIGURATION TABLE - END{0}";

        /// <summary>
        /// {0} is the gating group and {1} is the property value. One line is produced for each of
        /// the three gating group properties.
        /// </summary>
        private const string _GatingGroupFirstMicSequence = "GATEGROUP,{0},PROPERTY,FIRST_MIC,{1}";
        private const string _GatingGroupMaxMicsSequence = "GATEGROUP,{0},PROPERTY,MAX_MICS,{1}";
        private const string _GatingGroupNOMSequence = "GATEGROUP,{0},PROPERTY,NOM,{1}";
        

        /// <summary>
        /// Visca Camera Preset Configuration file definition per Management:
        ///      For each camera device there must be a dedicated file with all of the preset transactions to be applied if triggered by a truth table value.
        ///      The Device Kernel "VISCAPRESETS" section provides the data associated with the preset controls, however the CSV file is ugly with all of 
        ///      the detail and needs to be parsed from the Kernel file contents. The file will be named [EndpointLabel]_VPCF.txt
        ///      Each row contains a preset definition. None of the following options are visible in RoomR, but they are displayed here to provide a guide on the 
        ///      what all, except label, context, exten, and extension are required to be into the RoomR visca preset definition file.
        ///      Columns:
        ///          0 - preset_number - Camera preset number (stored by camera and recalled as needed).
        ///          1 - enable - flag to determine whether or not the preset should be presented to the user, in which case RoomR not hide the preset.
        ///          2 - label - the human readable label we be presented to the user, or if set to "" RoomR will assign it a value like "Preset Name #1"
        ///          3 - pos - the position (in galil coordinates, milliamps0 Device Kernel data).
        ///          4 - focus - the focus (in galil coordinates, milliamps Device Kernel data).
        ///          5 - zoom - the zoom (in galil coordinates, milliamps Device Kernel data).
        /// </summary>
        private const string _ViscaPresetConfigFileNameSuffix = "_VPCF";
        private const string _ViscaPresetConfigFileExtension = ".txt";
        /// <summary>File format when adding visca preset</summary>
        private const string _ViscaPresetConfigHeader = "VISCA PRESETS TABLE{0}{0}";
        /// <summary>File format start when adding visca presets</summary>
        private const string _ViscaPresetConfigTableStart = "VISCA PRESETS TABLE - START{0}";
        /// <summary>File format header when adding visca presets</summary>
        private const string _ViscaPresetConfigTableHeader = "PRESET NUMBER,ENABLE,LABEL,POS,FOCUS,ZOOM{0}";
        /// <summary>File format end when adding visca presets</summary>
        private const string _ViscaPresetConfigTableEnd = "VISCA PRESETS TABLE - END{0}";


        /// <summary>
        /// Camera Truth Table Configuration file definition per Management:
        ///      For each camera device there must be a dedicated file describing each Camera Preset Number, the EPT, EPN, Gating Group Number, and Beam or Gate Value of the
        ///      microphone or beamingmic assigned.
        ///      The Device Kernel "TRUTHTABLE" section provides the data associated with the truthtable assignment for
        ///      beaming microphones with their assigned gates per endpoint. The file will be named [Endpoint Label]_VPCF.txt
        ///      Each row contains a truth table definition. 
        ///      Columns:
        ///          0 - preset_number - Camera preset number (stored by camera and recalled as needed, need to parse from kernel).
        ///          1 - EPT - Endpoint Type
        ///          2 - EPN - Endpoint Number
        ///          3 - GN  - Gaat Number
        ///          4 - gate/beam value - recorded as ON or OFF for gated/no beam, or ON:Value or OFF for beaming microphones
        /// </summary>
        private const string _CameraTruthTableConfigFileNameSuffix = "_CTCF";
        private const string _CameraTruthTableConfigFileExtension = ".txt";
        /// <summary>File format when adding camera truth table</summary>
        private const string _CameraTruthTableConfigHeader = "CAMERA TRUTH TABLE{0}{0}";
        /// <summary>File format start when adding camera truth tables</summary>
        private const string _CameraTruthTableConfigTableStart = "CAMERA TRUTH TABLE - START{0}";
        /// <summary>File format header when adding camera truth tables</summary>
        private const string _CameraTruthTableConfigTableHeader = "CAMERA PRESET NUMBER,EPT,EPN,GN,BEAM OR GATE VALUE{0}";
        /// <summary>File format end when adding camera truth tables</summary>
        private const string _CameraTruthTableConfigTableEnd = "CAMERA TRUTH TABLE - END{0}";

        /// <summary>
        /// Room Divider State Table Configuration file definition per Management:
        ///      For each room that has a divider device in it activity states for the divider's individual rooms must be recorded. The possible states are CLOSED, OPEN, or MIXED
        ///      RoomR utilizes this data to control state and control the parent room's mixer accordingly. The CSV is not managed by poll, but by the RoomR client running on the PC
        ///      and PC Connected device.  In order to maintain the state in a persistable manner, the PC updates a file this file contentsd.  The file will be named [RoomNumber][SubroomName]_RDST.txt
        ///      Each row contains a truth table definition by an individual subroom name. 
        ///      Columns:
        ///          0 - Room Number - the room number from master file identifying the room
        ///          1 - Sub Room Name - the sub room name
        ///          2 - File Name - the file name that the sub room is mapped to be used in a virtual matrix call
        ///          3 - added per divider number the state - an added list using the format DIV {1}, where 1 = the divider number, the value is the text of the state
        /// </summary>
        private const string _RoomDividerStateFileName = "RoomDividerStateTable";
        private const string _RoomDividerStateFileNameSuffix = ".txt";
        /// <summary>File format when adding room divider state tables</summary>
        private const string _RoomDividerStateHeader = "ROOM DIVIDER STATE TABLE{0}{0}";
        /// <summary>File format start when adding room divider state tables</summary>
        private const string _RoomDividerStateTableStart = "ROOM DIVIDER STATE TABLE - START{0}";
        /// <summary>File format header when adding room divider state tables</summary>
        private const string _RoomDividerStateTableHeader = "ROOM NUMBER,SUB ROOM NAME,CFG FILENAME";
        /// <summary>File format header when adding room divider state tables</summary>
        private const string _RoomDividerStateTableHeaderDivider = ",DIV {0} STATE";
        /// <summary>File format end when adding room divider state tables</summary>
        private const string _RoomDividerStateTableEnd = "ROOM DIVIDER STATE TABLE - END{0}";

        /// <summary>
        /// Divider GPIO Assignment Table Configuration file definition per Management:
        ///      For each room that has a divider device in it, all of the rooms GPIO mappings for closed, open, and mixed states are recorded. RoomR utilizes this data to control 
        ///      state and control the parent room's mixer accordingly. The CSV is not managed by poll, but by the RoomR client running on the PC and PC Connected device.  In order to 
        ///      maintain the state in a persistable manner, the PC updates a file this file contentsd.  The file will be named [RoomNumber[DividerNumber]_DGAT.txt.
        ///      Each row contains a truth table definition by an individual subroom name. 
        ///      Columns:
        ///          0 - Room Number - the room number from master file identifying the room
        ///          1 - Divider Number - the ordered divider number from master file
        ///          2 - Gpio EPT - the decimal gpio endpoint type
        ///          3 - Gpio EPN - the decimal gpio endpoint number
        /// </summary>
        private const string _DividerGpioAssignmentFileName = "DividerGPIOAssignmentTable";
        private const string _DividerGpioAssignmentFileNameSuffix = ".txt";
        /// <summary>File format when adding divider GPIO assignment tables</summary>
        private const string _DividerGpioAssignmentHeader = "DIVIDER GPIO ASSIGNMENT TABLE{0}{0}";
        /// <summary>File format start when adding divider GPIO assignment tables</summary>
        private const string _DividerGpioAssignmentTableStart = "DIVIDER GPIO ASSIGNMENT TABLE - START{0}";
        /// <summary>File format header when adding divider GPIO assignment tables</summary>
        private const string _DividerGpioAssignmentTableHeader = "ROOM NUMBER,DIVIDER NUMBER,GPIO EPT,GPIO EPN{0}";
        /// <summary>File format end when adding divider GPIO assignment tables</summary>
        private const string _DividerGpioAssignmentTableEnd = "DIVIDER GPIO ASSIGNMENT TABLE - END{0}";



        /// <summary>The desired suffix for the RoomSettings Group File.</summary>
        private const string _RoomSettingsFileName = "RoomSettings";
        /// <summary>
        /// This name has no suffix because the file extension is carried by the room settings
        /// object.
        /// </summary>
        private const string _RoomSettingsFileNameSuffix = "";  // Currently the file extension is in the room settings object.

        /// <summary>The desired suffix for the RoomSettings Group File.</summary>
        private const string _MasterFileFileName = "Master_Init";
        /// <summary>
        /// The master file is written without any extension.
        /// </summary>
        private const string _MasterFileFileNameSuffix = "";  // please no extension

        /// <summary>
        /// Global Allocation file definition per Management:
        ///      GlobalAllocation.txt
        ///      each row contains a unique EBUSS that exists on a device and maps to another EPT/EPN
        ///      Columns:
        ///          0 - OUTPUT EPT Text
        ///          1 - OUTPUT EPT Numeric
        ///          2 - SYSTEM EPN
        ///          3 - EBUSS Number
        /// </summary>
        private const string _GlobalAllocationFileName = "GlobalAllocation";
        private const string _GlobalAllocationFileNameSuffix = ".txt";
        private const string _GlobalAllocationHeader =
            "GLOBAL ALLOCATION TABLE{0}{0}";
        private const string _GlobalAllocationTableStart =
            "GLOBAL ALLOCATION TABLE - START{0}";
        private const string _GlobalAllocationTableHeader =
            "EPT,SEPN,Name,Serial Number,Room Number,Partition{0}";
        /// <summary>
        /// This is the closing line of the global allocation table.
        /// </summary>
        private const string _GlovalAllocationTableEnd =
            "GLOBAL ALLOCATION TABLE - END{0}";
        #endregion

        #region Variables

        /// <summary>Contains the current stacking id used for local ebuss speed. is seeded with the first available prebus object.</summary>
        private CStackDev _StackInfo;

        /// <summary>Remembers the current index to assigned to our Plink Upstream Port.</summary>
        private ushort[] _PlinkUpIndex;
        /// <summary>Remembers the current index to assigned to our Plink Downstream Port.</summary>
        private ushort[] _PlinkDownIndex;

        /// <summary>Directory path to the CSV file. Set prior to populating the Room Definition File.</summary>
        private string _DestinationDirectory = string.Empty;

        /// <summary>
        /// The divider tables are filled during parsing and written out as the divider GPIO and
        /// room divider state files.
        /// </summary>
        private readonly Dictionary<uint, SDivGPIOTable> _DividerGPIOAssignment = new Dictionary<uint, SDivGPIOTable>();
        private readonly Dictionary<string, SRoomDivStateTable> _RoomDividerState = new Dictionary<string, SRoomDivStateTable>();

        private readonly Dictionary<string, List<CROOMCmd>> _RoomProperties = new Dictionary<string, List<CROOMCmd>>();

        /// <summary>
        /// These maps are keyed by device index and filled while the kernel is parsed.
        /// InitMemberData prepares them at the start of each conversion.
        /// </summary>
        private readonly Dictionary<uint, CBoxDev> _Boxdevs = new Dictionary<uint, CBoxDev>();
        private readonly Dictionary<uint, CVoipSettings> _VoipSettings = new Dictionary<uint, CVoipSettings>();
        private readonly Dictionary<uint, CVoipBase> _VoipBases = new Dictionary<uint, CVoipBase>();
        private readonly Dictionary<uint, CVTableDevice> _Vtabledevs = new Dictionary<uint, CVTableDevice>();

        /// <summary>Tracks the current endpoint mapping on a given device.</summary>
        private readonly Dictionary<Tuple<EDataType, ushort>, uint> _DeviceEndpointCountMapping = new Dictionary<Tuple<EDataType, ushort>, uint>();

        private string _CustomEventDestination = string.Empty;
        private readonly Dictionary<string, List<object>> _Groups = new Dictionary<string, List<object>>();
        private readonly Dictionary<string, List<string>> _Macros = new Dictionary<string, List<string>>();
        private readonly Dictionary<uint, CTimedEvent> _Timers = new Dictionary<uint, CTimedEvent>();
        private readonly List<string> _CustomEvents = new List<string>();

        private readonly Dictionary<uint, CGPIOPin> _GpioLogicInput = new Dictionary<uint, CGPIOPin>();
        private readonly Dictionary<uint, CGPIOPin> _GpioOpenCollectorOutput = new Dictionary<uint, CGPIOPin>();
        private readonly Dictionary<uint, CGPIOPin> _GpioPoweredLogicOutput = new Dictionary<uint, CGPIOPin>();

        private readonly Dictionary<string, List<CEventAction>> _GpioLogicInputActions = 
            new Dictionary<string, List<CEventAction>>();
        private readonly Dictionary<string, List<CEventAction>> _GpioOpenControllerActions =
            new Dictionary<string, List<CEventAction>>();
        private readonly Dictionary<string, List<CEventAction>> _GpioPoweredLogicActions =
            new Dictionary<string, List<CEventAction>>();

        private readonly Dictionary<string, List<CEventAction>> _TimerActions =
            new Dictionary<string, List<CEventAction>>();

        private readonly Dictionary<string, List<Tuple<string, string, uint, bool, string, string>>> _CameraPresets =
            new Dictionary<string, List<Tuple<string, string, uint, bool, string, string>>>();

        // These are legacy GPIO pins that are not controlled by our microcontroller.  They are passed
        // using the GPIO CSV.
        private readonly List<CTIMP013GPIO> _GPIOs = new List<CTIMP013GPIO>();
        // These are GPIO pins provided by a microcontroller.  
        private readonly List<CTIMP013GPIO_Exp_Input> _GPIOExpInputs = new List<CTIMP013GPIO_Exp_Input>();
        private readonly List<CTIMP013GPIO_Exp_Output> _GPIOExpOutputs = new List<CTIMP013GPIO_Exp_Output>();

        /// <summary>Common object for all calls; update as needed per device for future system support.</summary>
        private uint _GLinkIndex = 1;
        /// <summary>
        /// The key pairs a ushort with a uint, and the value is the assigned EBUSS or GLink number.
        /// A second map holds the same kind of key for references.
        /// </summary>
        private readonly Dictionary<Tuple<ushort, uint>, uint> _GLinkAssignmentMapping = new Dictionary<Tuple<ushort, uint>, uint>();
        private readonly Dictionary<Tuple<ushort, uint>, uint> _GLinkAssignmentReferenceMapping = new Dictionary<Tuple<ushort, uint>, uint>();

        /// <summary>Mapping value for device index and endpoint to a new DeviceIndex</summary>
        private readonly Dictionary<Tuple<uint, ushort, ushort>, ushort> _PLinkUpMapping = new Dictionary<Tuple<uint, ushort, ushort>, ushort>();
        /// <summary>Mapping value for device index and endpoint to a new DeviceIndex</summary>
        private readonly Dictionary<Tuple<uint, ushort, ushort>, ushort> _PLinkDownMapping = new Dictionary<Tuple<uint, ushort, ushort>, ushort>();

        /// <summary>
        /// Strips commas from a string
        /// </summary>
        private readonly Regex _RemoveIllegalCommas = new Regex(@"[,]");
        #endregion
    }
}
