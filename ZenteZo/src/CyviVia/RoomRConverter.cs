/*
 * Converts room configuration between an in-memory kernel plus VTable model and a set of
 * comma-separated text tables, in both directions. ConvertToCSV goes outward: it needs Kernel to
 * be set, recreates the destination directory, resets member data, updates and stores the VTable,
 * parses the kernel and writes the table files. ConvertLiveValues goes inward: it reads every file
 * in a directory, parses the VBOX table first, then every EBUSS table, then the room settings
 * files, then the rest, and appends the resulting commands to the caller's list. Both paths work
 * through the dictionaries and lists declared below, which InitMemberData resets at the start of
 * each run.
 */
namespace CyviVia
{
    using System;
    using System.IO;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;
    using static CyviVia.EPAT2RoomR;
    using ZenteZo;
    using RmrProtocol_V10;
    using Constants = RmrProtocol_V10.Constants;

    internal partial class RoomRConverter
    {
        #region Member Variables

        #region Constants

        /// <summary>
        /// Both lines take two arguments. The timestamp line repeats the second argument, so
        /// whatever is passed there (for example a line break) appears twice after the timestamp.
        /// </summary>
        private const string _RevisionLine = "Revision: {0}{1}";
        private const string _TimestampLine = "Timestamp: {0}{1}{1}";

        /// <summary>
        /// Prefixes of the command and file kinds. ConvertLiveValues matches _DevicePrefix,
        /// _StackPrefix and _RoomSettingsPrefix against the heading text of each input file by
        /// substring, so "BOX" also matches "VBOX TABLE" unless that case is excluded.
        /// </summary>
        private const string _DevicePrefix = "BOX";
        private const string _ClearMatrixPrefix = "CLRMATRIX";
        private const string _EndPointPrefix = "EP";
        private const string _EndPointFilePrefix = "EPCF";
        private const string _FactoryDefaultPrefix = "FACTORYDEFAULT";
        private const string _FilterPrefix = "FILTER";
        private const string _CrosspointPrefix = "MT";
        private const string _MacroFilePrefix = "MCCF";
        private const string _MatrixFilePrefix = "MTCF";
        private const string _ResetPrefix = "RESET";
        private const string _RoomSettingsPrefix = "ROOM";
        private const string _ShutdownPrefix = "SHUTDOWN";
        private const string _StackPrefix = "STACK";
        private const string _TimedEventsPrefix = "TIMEDEVENTS";
        private const string _VersionPrefix = "VERSION";
        private const string _WaitPrefix = "WAIT";

        /// <summary>
        /// In the table constants below, each {0} is filled by the caller with the same argument. A
        /// constant ending in {0}{0} therefore repeats that value twice, for example leaving an
        /// empty line after a table end when a line break is passed.
        /// </summary>
        private const string _MacroFileNameSuffix = "";
        private const string _MacroHeader = "MACRO CONFIGURATION FILE{0}{0}";
        private const string _MacroTableStart = "MACRO CONFIGURATION TABLE - START{0}";
        private const string _MacroTableHeader = "SERIAL CMD PREFIX,C2,C3,C4,C5,C6,C7{0}";
        private const string _MacroTableEnd = "MACRO CONFIGURATION TABLE - END{0}{0}";

        private const string _MatrixFileNameSuffix = "MTCF";
        private const string _MatrixHeader = "MATRIX CONFIGURATION FILE{0}{0}";
        private const string _MatrixTableStart = "MATRIX CONFIGURATION TABLE - START{0}";
        private const string _MatrixTableHeader = "EPTI,EPNI,EPTO,EPNO,CPE,CPAT,CPAV{0}";
        private const string _MatrixTableEnd = "MATRIX CONFIGURATION TABLE - END{0}{0}";

        private const string _EndPointFileNameSuffix = "_EPCF";
        private const string _EndPointHeader = "END POINT CONFIGURATION FILE{0}{0}";
        private const string _EndPointTableStart = "END POINT CONFIGURATION TABLE - START{0}";
        private const string _EndPointTableHeader = "EPT,EPN,BN,PN,PV{0}";
        private const string _EndPointTableEnd = "END POINT CONFIGURATION TABLE - END{0}";

        private const string _GroupFileNameSuffix = "";
        private const string _GroupHeader = "GROUP{0}{0}";
        private const string _GroupTableStart = "GROUP TABLE - START{0}";
        private const string _GroupTableHeader = "EPT,EPN{0}";
        private const string _GroupTableEnd = "GROUP TABLE - END{0}{0}";

        private const string _GpioFileNameSuffix = "_GPIO";
        private const string _GpioFileName = "GPIOTable";

        /// <summary>
        /// Two-character strings used as the text forms of a high and a low GPIO state.
        /// </summary>
        private const string _GpioHighString = "10";
        private const string _GpioLowString = "01";

        private const string _CustomEventsFileName = "GlobalPortEventTable";
        private const string _CustomEventsFileNameSuffix = ".txt";
        private const string _CustomEventsEventTableStart = "GLOBAL PORT EVENT TABLE - START{0}";
        private const string _CustomEventsEventTableHeader = "EVENT,COMMAND,ARGUMENT,DESTINATION{0}";
        private const string _CustomEventsEventTableEnd = "GLOBAL PORT EVENT TABLE - END{0}{0}";
        private const string _CustomEventsDestinationTableStart = "GLOBAL PORT DESTINATION TABLE - START{0}";
        private const string _CustomEventsDestinationTableHeader = "LISTEN PORT,DESTINATION IP,DESTINATION PORT{0}";
        private const string _CustomEventsDestinationTableEnd = "GLOBAL PORT DESTINATION TABLE - END{0}";

        private const string _TimersFileName = "TimedEvents";
        private const string _TimersFileNameSuffix = ".txt";
        private const string _TimersHeader = "TIMED EVENT CONFIGURATION FILE{0}{0}";
        private const string _TimersTableStart = "TIMED EVENT TABLE - START{0}";
        private const string _TimersTableHeader = "MIN,HOUR,DAY OF MONTH,MONTH,DAY OF WEEK,YEAR,COMMAND,COMMENT{0}";
        private const string _TimersTableEnd = "TIMED EVENT TABLE - END{0}";

        private const string _VBoxName = "vboxtable";
        private const string _VBoxNameSuffix = ".txt";
        private const string _VBoxHeader = "VBOX TABLE{0}{0}";
        private const string _VBoxTableStart = "VBOX TABLE - START{0}";
        private const string _VBoxTableHeader = "BOX MODEL,BOX SERIAL No,GLINK ORDER,BOX DID,BOX LABEL{0}";
        private const string _VBoxTableEnd = "VBOX TABLE - END{0}";

        private const string _GLinkAssignmentFileName = "EbussAssignmentTable";
        private const string _GLinkAssignmentFileNameSuffix = ".txt";
        private const string _GLinkAssignmentHeader = "EBUSS ASSIGNMENT TABLE{0}{0}";
        private const string _GLinkAssignmentTableStart = "EBUSS ASSIGNMENT TABLE - START{0}";
        private const string _GLinkAssignmentTableHeader = "OUTPUT EPT TEXT,OUTPUT EPT NUMERIC,SYSTEM EPN,EBUSS NUMBER{0}";
        private const string _GLinkAssignmentTableEnd = "EBUSS ASSIGNMENT TABLE - END{0}{0}";

        private const string _VoipSettingsFileName = "VoipSettingsCFG";
        private const string _VoipSettingsFileNameSuffix = ".txt";
        private const string _VoipSettingsHeader = "VOIP CONFIGURATION FILE{0}{0}";
        private const string _VoipSettingsTableStart = "VOIP SETTINGS CONFIGURATION TABLE - START{0}";
        private const string _VoipSettingsTableHeader = "BN,PN,PV{0}";
        private const string _VoipSettingsTableEnd = "VOIP SETTINGS CONFIGURATION TABLE - END{0}";

        private const string _VoipSkypeSettingsFileName = "SFBSettingsCFG";
        private const string _VoipSkypeSettingsFileNameSuffix = ".txt";
        private const string _VoipSkypeSettingsHeader = "SFB SETTINGS CONFIGURATION FILE{0}{0}";
        private const string _VoipSkypeSettingsTableStart = "SFB SETTINGS CONFIGURATION TABLE - START{0}";
        private const string _VoipSkypeSettingsTableHeader = "BN,PN,PV{0}";
        private const string _VoipSkypeSettingsTableEnd = "SFB SETTINGS CONFIGURATION TABLE - END{0}";

        private const string _VoipMediaFileName = "c1_media";
        private const string _VoipMediaFileNameSuffix = ".txt";
        private const string _VoipMediaHeader = "MEDIA{0}{0}";
        private const string _VoipMediaTableStart = "MEDIA SETTINGS TABLE - START{0}";
        private const string _VoipMediaTableHeader = "SETTINGS{0}";
        private const string _VoipMediaTableEnd = "MEDIA SETTINGS TABLE - END{0}";
        /// <summary>
        /// Takes two values, placed in order after "RTP/AVP" on the media line.
        /// </summary>
        private const string _VoipMediaCustom1 = "m=audio 0 RTP/AVP {0} {1}";

        private const string _VoipDialplanFileName = "c1_dialplan";
        private const string _VoipDialplanFileNameSuffix = ".txt";
        private const string _VoipDialplanHeader = "DIAL PLAN{0}{0}";
        private const string _VoipDialplanTableStart = "DIAL PLAN SETTINGS TABLE - START{0}";
        private const string _VoipDialplanTableHeader = "SETTINGS{0}";
        private const string _VoipDialplanTableEnd = "DIAL PLAN SETTINGS TABLE - END{0}";
        private const string _VoipDialplanDefault = "911|[8-9]xxx|600x|xxxxxxxxxL";

        private const string _GatingGroupConfigFileName = "GatingGroupConfiguration";
        private const string _GatingGroupConfigFileNameSuffix = ".txt";
        private const string _GatingGroupConfigHeader = "GATING GROUP CONFIGURATION FILE{0}{0}";
        private const string _GatingGroupConfigTableStart = "GATING GROUP CONFIGURATION TABLE - START{0}";
        private const string _GatingGroupConfigTableHeader = "GGT,GGN,BN,PN,PV{0}";
        private const string _GatingGroupConfigTableEnd = "GATING GROUP CONFIGURATION TABLE - END{0}";

        private const string _RoomDividerStateFileName = "RoomDividerStateTable";
        private const string _RoomDividerStateFileNameSuffix = ".txt";
        private const string _RoomDividerStateHeader = "ROOM DIVIDER STATE TABLE{0}{0}";
        private const string _RoomDividerStateTableStart = "ROOM DIVIDER STATE TABLE - START{0}";
        /// <summary>
        /// Unlike the other table headers, this one has no trailing {0}.
        /// _RoomDividerStateTableHeaderDivider is appended to it once per divider before the line
        /// is ended. For example, formatting it with 1 and then 2 gives "ROOM NUMBER,SUB ROOM
        /// NAME,CFG FILENAME,DIV 1 STATE,DIV 2 STATE".
        /// </summary>
        private const string _RoomDividerStateTableHeader = "ROOM NUMBER,SUB ROOM NAME,CFG FILENAME";
        private const string _RoomDividerStateTableHeaderDivider = ",DIV {0} STATE";
        private const string _RoomDividerStateTableEnd = "ROOM DIVIDER STATE TABLE - END{0}";

        private const string _DividerGpioAssignmentFileName = "DividerGPIOAssignmentTable";
        private const string _DividerGpioAssignmentFileNameSuffix = ".txt";
        private const string _DividerGpioAssignmentHeader = "DIVIDER GPIO ASSIGNMENT TABLE{0}{0}";
        private const string _DividerGpioAssignmentTableStart = "DIVIDER GPIO ASSIGNMENT TABLE - START{0}";
        private const string _DividerGpioAssignmentTableHeader = "ROOM NUMBER,DIVIDER NUMBER,GPIO EPT,GPIO EPN{0}";
        private const string _DividerGpioAssignmentTableEnd = "DIVIDER GPIO ASSIGNMENT TABLE - END{0}";

        private const string _RoomSettingsFileName = "RoomSettings";
        private const string _RoomSettingsFileNameSuffix = "";

        private const string _MasterFileFileName = "Master_Init";
        private const string _MasterFileFileNameSuffix = "";

        private const string _GlobalAllocationFileName = "GlobalAllocation";
        private const string _GlobalAllocationFileNameSuffix = ".txt";
        private const string _GlobalAllocationHeader = "GLOBAL ALLOCATION TABLE{0}{0}";
        private const string _GlobalAllocationTableStart = "GLOBAL ALLOCATION TABLE - START{0}";
        private const string _GlobalAllocationTableHeader = "EPT,SEPN,Name,Serial Number,Room Number,Partition{0}";
        private const string _GlovalAllocationTableEnd = "GLOBAL ALLOCATION TABLE - END{0}";
       
        #endregion Constants

        #region Variables

        private CStackDev _StackInfo;

        private ushort[] _PlinkUpIndex;
        private ushort[] _PlinkDownIndex;

        /// <summary>
        /// Fixed blocks of media lines. Only the entries in _VoipMediaRequired3 contain a {0}
        /// placeholder, so they must be passed through string.Format with a value before they are
        /// written, for example 101 gives "a=fmtp:101 0-11".
        /// </summary>
        private readonly string[] _VoipMediaRequired1 = { "v=0"
                                                        , "o=rtp/1 0 0 IN IP4 %%%"
                                                        , "s=LorneDexInc.Rel-0.01"
                                                        , "c=IN IP4 %%%"
                                                        , "t=0 0"
                                                        };
        private readonly string[] _VoipMediaRequired2 = { "a=rtpmap:0 PCMU/8000"
                                                        , "a=rtpmap:8 PCMA/8000"
                                                        , "a=rtpmap:9 G722/8000"
                                                        };
        private readonly string[] _VoipMediaRequired3 = { "a=rtpmap:{0} telephone-event/8000"
                                                        , "a=fmtp:{0} 0-11"
                                                        };
        private readonly string[] _VoipMediaRequired4 = { "a=ptime:20"
                                                        , "a=maxptime:20"
                                                        , "a=sendrecv"
                                                        };

        // Entries of the DIVIDER GPIO ASSIGNMENT TABLE:
        // ROOM NUMBER, DIVIDER NUMBER, GPIO EPT, GPIO EPN
        private readonly Dictionary<uint, SDivGPIOTable> _DividerGPIOAssignment = new Dictionary<uint, SDivGPIOTable>();

        // Key: Room Number
        private readonly Dictionary<string, SRoomDivStateTable> _RoomDividerState = new Dictionary<string, SRoomDivStateTable>();

        // The Room CMDS are output to RoomSettings.txt file
        //  and these is written when the box cmds are received.
        readonly Dictionary<string, List<CROOMCmd>> _RoomProperties = new Dictionary<string, List<CROOMCmd>>();

        // Key: Device ID
        private readonly Dictionary<uint, CBoxDev> _Boxdevs = new Dictionary<uint, CBoxDev>();
        private readonly Dictionary<uint, CVoipSettings> _VoipSettings = new Dictionary<uint, CVoipSettings>();
        private readonly Dictionary<uint, CSFBSettings> _SkypeVoipSettings = new Dictionary<uint, CSFBSettings>();
        private readonly Dictionary<uint, CVoipBase> _VoipBases = new Dictionary<uint, CVoipBase>();
        private readonly Dictionary<uint, CVoipSkypeBase> _SkypeVoipBases = new Dictionary<uint, CVoipSkypeBase>();
        // Key: RoomR Device ID
        private readonly Dictionary<uint, CVTableDevice> _Vtabledevs = new Dictionary<uint, CVTableDevice>();

        /// <summary>
        /// Starts empty for each converter instance.
        /// </summary>
        private string _CustomEventDestination = string.Empty;

        // Key: Group Label
        // Group tables need to be generated after all endpoint tables are populated
        // otherwise the TI Media Device type can't be accurately determined.
        // Value: First object is bool indicating device is in the group,
        //        second object is CEPIndexTuple with info of the device.
        private readonly Dictionary<string, List<object>> _Groups = new Dictionary<string, List<object>>();

        // Macro files are output to RoomSettings.txt file
        // and these is COMBINED when the FACTORYDEFAULT and MACROS cmds are received.
        // Key: Macro Label
        // Value: string format of macro cmds to be output to RoomSettings.txt file.
        private readonly Dictionary<string, List<string>> _Macros = new Dictionary<string, List<string>>();

        // Key: Unique ID created by CommandConverter Class
        private readonly Dictionary<uint, CTimedEvent> _Timers = new Dictionary<uint, CTimedEvent>();
        /// <summary>
        /// Custom event lines, kept in the order they are added.
        /// </summary>
        private readonly List<string> _CustomEvents = new List<string>();
        /// <summary>
        /// Pins are kept in three dictionaries, one per pin kind, each keyed by a uint. The action
        /// lists below are keyed by string.
        /// </summary>
        private readonly Dictionary<uint, CGPIOPin> _GpioLogicInput = new Dictionary<uint, CGPIOPin>();
        private readonly Dictionary<uint, CGPIOPin> _GpioOpenCollectorOutput = new Dictionary<uint, CGPIOPin>();
        private readonly Dictionary<uint, CGPIOPin> _GpioPoweredLogicOutput = new Dictionary<uint, CGPIOPin>();
        private readonly Dictionary<string, List<CEventAction>> _GpioLogicInputActions = new Dictionary<string, List<CEventAction>>();
        private readonly Dictionary<string, List<CEventAction>> _GpioOpenControllerActions = new Dictionary<string, List<CEventAction>>();
        private readonly Dictionary<string, List<CEventAction>> _GpioPoweredLogicActions = new Dictionary<string, List<CEventAction>>();
        private readonly Dictionary<string, List<CEventAction>> _TimerActions = new Dictionary<string, List<CEventAction>>();

        /// <summary>
        /// Lists of GPIO items, kept apart from the pin dictionaries above.
        /// </summary>
        private readonly List<CTIMP013GPIO> _GPIOs = new List<CTIMP013GPIO>();
        private readonly List<CTIMP013GPIO_Exp_Input> _GPIOExpInputs = new List<CTIMP013GPIO_Exp_Input>();
        private readonly List<CTIMP013GPIO_Exp_Output> _GPIOExpOutputs = new List<CTIMP013GPIO_Exp_Output>();

        /// <summary>
        /// Starts at 1, not 0. Any counter that derives EPN values from it inherits that base.
        /// </summary>
        private uint _GLinkIndex = 1; // index starts at 1, EPN is created in VTab load

        // Key: EPN Index from TIMp (= EPT & 0xFF)
        // Value: EPN Index from VTable (based on _GLinkIndex)
        private readonly Dictionary<Tuple<ushort, uint>, uint> _GLinkAssignmentMapping = new Dictionary<Tuple<ushort, uint>, uint>();

        // Key: EPN Index from TIMp (= EPT & 0xFF)
        // Value: EPN Index from VTable (set based on EBUSS calc)
        private readonly Dictionary<Tuple<ushort, uint>, uint> _GLinkAssignmentReferenceMapping = new Dictionary<Tuple<ushort, uint>, uint>();

        // Key: BN, UP Port EPT
        // Value: Plink value
        private readonly Dictionary<Tuple<uint, ushort, ushort>, ushort> _PLinkUpMapping = new Dictionary<Tuple<uint, ushort, ushort>, ushort>();

        // Key: BN, DWN Port EPT
        // Value: Plink value
        private readonly Dictionary<Tuple<uint, ushort, ushort>, ushort> _PLinkDownMapping = new Dictionary<Tuple<uint, ushort, ushort>, ushort>();

        /// <summary>
        /// Set only after ConvertToCSV has deleted and recreated the directory. If that step fails,
        /// the previous value is kept.
        /// </summary>
        private string _DestinationDirectory = string.Empty;

        // This is used to accurately calculate the box device count.
        // This is needed because the count should increment when a device is
        //  added, regardless if the box serial number exists or not.
        // Key: EDataType, the column in the xml which contains
        //      the endpoint information for the device type,
        // Value: the endpoint cardinality for the device type,
        // It is populated in the constructor.
        private readonly Dictionary<Tuple<Constants.EDataType, ushort>, uint> _DeviceEndpointCountMapping = new Dictionary<Tuple<Constants.EDataType, ushort>, uint>();

        /// <summary>
        /// The character class holds only a comma, so the pattern matches each comma on its own.
        /// Replacing its matches removes every comma from a string, not only runs of commas.
        /// </summary>
        private readonly Regex _RemoveIllegalCommas = new Regex("[,]");
        #endregion Variables

        #endregion Member Variables

        #region Constructors

        /// <summary>
        /// Stores the two collaborators and then fills _DeviceEndpointCountMapping, so the mapping
        /// is ready before either conversion method runs.
        /// </summary>
        public RoomRConverter(EPPT2RoomRCommon _Common, CommandConverter _CommandConverter)
        {
            E2RCommon = _Common;
            CommandConverter = _CommandConverter;

            // Called last, after both properties are assigned, so anything the mapping build reads
            // from them is already in place.
            BuildDeviceEndpointMapping();
        }

        #endregion Constructors

        #region Properties

        internal EPPT2RoomRCommon E2RCommon { get; }
        internal CommandConverter CommandConverter { get; }
        /// <summary>
        /// Must be set by the caller before ConvertToCSV. While it is null, that method stops with
        /// KernelIsNull and touches no files. ConvertLiveValues does not check it.
        /// </summary>
        internal CKernel Kernel { get; set; }
        /// <summary>
        /// Assigned by each conversion run, from the caller's vtable or from vtableCmd.VTable.
        /// </summary>
        private CVTable VTable { get; set; }

        #endregion Properties

        #region Methods

        #region ConvertToCSV Methods

        /// <summary>
        /// Returns true only when the destination directory was prepared and WriteDataToFiles
        /// succeeded. The order matters: member data is reset before the VTable is updated and the
        /// kernel is parsed, so no data from an earlier run leaks into the written tables.
        /// </summary>
        public bool ConvertToCSV(ref CVTable vtable, string csvDestinationPath, ref EErrorCodes error)
        {
            bool _Continue = true;

            if (Kernel == null)
            {
                error = EErrorCodes.KernelIsNull;
                _Continue = false;
            }
            else
            {
                try
                {
                    // Any existing directory is deleted recursively, with everything in it. The
                    // output folder therefore holds only the files from this run.
                    if (Directory.Exists(csvDestinationPath))
                    {
                        Directory.Delete(csvDestinationPath, true);
                    }

                    // CreateDirectory also creates missing parent folders.
                    Directory.CreateDirectory(csvDestinationPath);
                    _DestinationDirectory = csvDestinationPath;
                }
                catch
                {
                    // Any exception from the delete or the create ends up here and is reported as
                    // DestinationDirectoryCreationFailed.
                    _Continue = false;
                    error = EErrorCodes.DestinationDirectoryCreationFailed;
                }
            }


            if (_Continue)
            {
                // Passes true; ConvertLiveValues passes false.
                InitMemberData(true);
                // The vtable is updated through the caller's reference and then kept in VTable, so
                // ParseKernel and the writers see the updated table.
                UpdateVTable(ref vtable);
                VTable = vtable;
                // The result of ParseKernel is not checked here. An error code it sets stays in
                // error, but the files are still written, and the method's return value comes from
                // WriteDataToFiles alone.
                ParseKernel(ref error);

                _Continue = WriteDataToFiles(ref error);
            }

            return _Continue;
        }

        /// <summary>
        /// Rebuilds commands from a directory of table files. The order of steps matters: the VBOX
        /// table sets vtableCmd.VTable, the EBUSS tables follow, room settings are parsed before
        /// the other files, and reference commands are built last. Returns false if any table
        /// conversion reported failure; error is cleared to None at the start.
        /// </summary>
        public bool ConvertLiveValues(
            string directoryToFileSet,
            ref List<IRCommand> commands,
            ref EErrorCodes error,
            ref CVTableCmd vtableCmd)
        {
            bool _Continue = true;
            error = EErrorCodes.None;

            // A bit set recording which kinds of table were converted. It decides at the end
            // whether reference commands are needed.
            EConvertTypes _ConvertedTypes = EConvertTypes.None;

            InitMemberData(false);

            // Get FileSet from directory
            // fileSet = <fileName, fileData_StringWithCrLf>
            List<Tuple<string, string>> _FileSet = new List<Tuple<string, string>>();
            // Each entry pairs a file name with the whole text of that file.
            GetTables(directoryToFileSet, _FileSet);

            // VBOX TABLE
            string _TableString = GetVboxTable(ref _FileSet);
            // Runs only when a VBOX table was found. Here _Continue is assigned rather than
            // combined, because this is the first step that can fail.
            if (_TableString.Length > 0)
            {
                _Continue = GetVBoxCommands(_TableString, ref vtableCmd);
                _ConvertedTypes |= EConvertTypes.VBoxTable;
            }

            // Taken even when no VBOX table was found, so VTable may then hold whatever vtableCmd
            // already carried.
            VTable = vtableCmd.VTable;

            // EBUSS ASSIGNMENT TABLE
            string _PlinkFilekey = string.Empty;
            // Repeats until GetPlinkTable returns an empty string, so several EBUSS tables in one
            // file set are each converted. _PlinkFilekey is passed by reference on every call.
            do
            {
                _TableString = GetPlinkTable(ref _FileSet, ref _PlinkFilekey);
                if (_TableString.Length > 0)
                {
                    // _Continue is combined with each table, here and in the steps below, so the
                    // value returned reports every conversion run, not only the last one.
                    _Continue &= GetPlinkEntries(_TableString, _PlinkFilekey, ref vtableCmd);
                    _ConvertedTypes |= EConvertTypes.PLinkTable;
                }
            }
            while (_TableString != string.Empty);

            // Get RoomSettings.txt file (Since it need to be parse first)
            for (int ii = _FileSet.Count - 1; ii >= 0; ii--)
            {
                // The heading is the file text up to its first '-'. For a file starting "END POINT
                // CONFIGURATION FILE" followed by "END POINT CONFIGURATION TABLE - START", that
                // covers both lines. Every file text must contain a '-', or Substring receives a
                // length of -1 and throws. The loop runs backwards so RemoveAt does not shift
                // entries that have not been visited yet.
                if (_FileSet[ii].Item2.Substring(0,_FileSet[ii].Item2.IndexOf('-',0)).Contains(_RoomSettingsPrefix))
                {
                    // Get list of commands within room
                    _Continue &= GetRoomCommands(_FileSet[ii].Item2, ref commands);
                    // Removed so the loop over the remaining files below does not see this file
                    // again.
                    _FileSet.RemoveAt(ii);   // remove the parsed systemFile

                    _ConvertedTypes |= EConvertTypes.RoomCommands;
                }
            }

            // The VTAB command is inserted at index 0, after the room commands were added, so it
            // comes before every other command in the list.
            if (vtableCmd.VTable != null)
            {
                // Add VTAB to list
                commands.Insert(0, vtableCmd);
            }

            // Convert all Other Files (do not have to be processed in this specific order)
            foreach (Tuple<string, string> _File in _FileSet)
            {
                // The heading is matched by substring in a fixed order, and only the first
                // matching branch runs. A heading that matches none of them is skipped without
                // error and does not change _Continue.
                string _FileType = _File.Item2.Substring(0,_File.Item2.IndexOf('-',0));

                if (_FileType.Contains("END POINT"))
                {
                    _Continue &= GetEndPointCommands(_File.Item2, ref commands);
                    _ConvertedTypes |= EConvertTypes.EndPointCommands;
                }
                else if (_FileType.Contains("MATRIX"))
                {
                    _Continue &= GetMatrixCommands(_File.Item2, ref commands);
                    _ConvertedTypes |= EConvertTypes.MatrixCommands;
                }
                else if (_FileType.Contains(_DevicePrefix) && !_FileType.Contains("VBOX"))
                {
                    // Reached only for a heading with BOX but not VBOX. Without that exclusion, a
                    // VBOX TABLE heading would be read as box commands, since "VBOX" contains
                    // "BOX". The file name is passed along with the text.
                    _Continue &= GetBoxCommands(_File.Item1, _File.Item2, ref commands);
                    _ConvertedTypes |= EConvertTypes.BoxCommands;
                }
                else if (_FileType.Contains(_StackPrefix))
                {
                    _Continue &= GetStackCommands(_File.Item2, ref commands);
                    _ConvertedTypes |= EConvertTypes.StackCommands;
                }
                else if (_FileType.Contains("VOIP"))
                {
                    _Continue &= GetVoipCommands(_File.Item2, ref commands);
                    _ConvertedTypes |= EConvertTypes.VoipCommands;
                }
                else if (_FileType.Contains("DANTE"))
                {
                    // Like the box branch, this one passes the file name as well as the text.
                    _Continue &= GetDanteCommands(_File.Item1, _File.Item2, ref commands);
                    _ConvertedTypes |= EConvertTypes.DanteCommands;
                }
                else if (_FileType.Contains("NETWORK PORT"))
                {
                    // This branch adds nothing to commands. It only reads data from the file and
                    // records NetworkPort in the converted types.
                    _Continue &= GetNetworkPortData(_File.Item1, _File.Item2);
                    _ConvertedTypes |= EConvertTypes.NetworkPort;
                }
                else if (_FileType.Contains("GATING GROUP"))
                {
                    // Combined into _Continue like every other branch, so a failing gating group
                    // table makes the method return false.
                    _Continue &= GetGatingGroupCommands(_File.Item2, ref commands);
                    _ConvertedTypes |= EConvertTypes.GatingGroupCommands;
                }
            }

            // now we have to connect each command to its respective nodes
            if ((_ConvertedTypes & EConvertTypes.EndPointCommands) == EConvertTypes.EndPointCommands ||
                (_ConvertedTypes & EConvertTypes.MatrixCommands) == EConvertTypes.MatrixCommands)
            {
                // Runs only if end point or matrix commands were converted. For example, a set
                // with only VOIP and STACK tables skips this step. The flags are passed by
                // reference.
                _Continue &= GetReferenceCommands(ref commands, ref _ConvertedTypes);
            }

            return _Continue;
        }

        /// <summary>
        /// Copies the ObjectID and Type of the first IDNode, plus the name and serial number, into
        /// the VTable device. LocationID.IDNode must hold at least one node, or the index 0 access
        /// throws. Other fields of vobj are left unchanged.
        /// </summary>
        private void CopyDevToVBox(CTimpDeviceProps robj, ref CVTableDevice vobj)
        {
            vobj.IDNode.ObjectID = robj.LocationID.IDNode[0].ObjectID;
            vobj.IDNode.Type     = robj.LocationID.IDNode[0].Type;
            vobj.Name            = robj.Name;
            vobj.SerialNumber    = robj.SerialNumber;
        }

        /// <summary>
        /// Same copy as the overload above, but for huddle device properties. It has the same need
        /// for at least one IDNode.
        /// </summary>
        private void CopyDevToVBox(CHuddleDeviceProps robj, ref CVTableDevice vobj)
        {
            vobj.IDNode.ObjectID = robj.LocationID.IDNode[0].ObjectID;
            vobj.IDNode.Type     = robj.LocationID.IDNode[0].Type;
            vobj.Name            = robj.Name;
            vobj.SerialNumber    = robj.SerialNumber;
        }


        #endregion ConvertToCSV Methods



        #endregion Methods

    }
}
