/*
 * RoomRConverter converts room configuration in two directions, and both directions share the same
 * per-run state. ConvertToCSV reads the assigned Kernel, recreates the destination directory,
 * resets state with InitMemberData(true), updates the VTable, parses the kernel and writes the
 * table files. ConvertLiveValues resets state with InitMemberData(false) and loads the tables from
 * a directory as (file name, contents) pairs. It consumes the VBox table first, then every PLink
 * table, then the room settings, and dispatches the rest by title into one command list. The many
 * dictionaries and lists are that shared state; the constants hold the fixed names, headers and
 * start/end markers of each table.
 */
namespace ObroNia
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using ICSharpCode.SharpZipLib.Zip;
    using EvveTor;
    using static RmrProtocol_V10.Constants;
    using EDataType = RmrProtocol_V10.Constants.EDataType;
    using RmrProtocol_V10;

    public partial class RoomRConverter
    {
        /// <summary>
        /// _TimestampLine uses its second argument twice, so whatever is passed as {1} follows the
        /// timestamp two times, while _RevisionLine ends with it once.
        /// </summary>
        private const string _RevisionLine = "Revision: {0}{1}";
        private const string _TimestampLine = "Timestamp: {0}{1}{1}";

        /// <summary>
        /// ConvertLiveValues matches these prefixes as substrings of a table title, not as whole
        /// words. So _DevicePrefix "BOX" also matches any title containing "VBOX", which is why the
        /// dispatch adds an explicit VBOX exclusion.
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

        // MACRO CONFIGURATION FILE
        private const string _MacroFileNameSuffix = "";   //the file name is user defined
        /// <summary>
        /// Each table group below follows the same pattern: a file header, a "TABLE - START"
        /// marker, a comma-separated column row and a "TABLE - END" marker. A constant that repeats
        /// {0} emits the formatted value twice.
        /// </summary>
        private const string _MacroHeader = "MACRO CONFIGURATION FILE{0}{0}";
        private const string _MacroTableStart = "MACRO CONFIGURATION TABLE - START{0}";
        private const string _MacroTableHeader = "SERIAL CMD PREFIX,C2,C3,C4,C5,C6,C7{0}";
        private const string _MacroTableEnd = "MACRO CONFIGURATION TABLE - END{0}{0}";
		
		// MATRIX CONFIGURATION FILE
		private const string _MatrixFileNameSuffix = "MTCF";
        private const string _MatrixHeader = "MATRIX CONFIGURATION FILE{0}{0}";
        private const string _MatrixTableStart = "MATRIX CONFIGURATION TABLE - START{0}";
        /// <summary>
        /// Seven comma-separated columns; each matrix row must supply values in this same order for
        /// the columns to line up.
        /// </summary>
        private const string _MatrixTableHeader = "EPTI,EPNI,EPTO,EPNO,CPE,CPAT,CPAV{0}";
        private const string _MatrixTableEnd = "MATRIX CONFIGURATION TABLE - END{0}{0}";

        // END POINT CONFIGURATION FILE
        //   Prefix is "EP", but is already defined above
        private const string _EndPointFileNameSuffix = "_EPCF";
        private const string _EndPointHeader = "END POINT CONFIGURATION FILE{0}{0}";
        private const string _EndPointTableStart = "END POINT CONFIGURATION TABLE - START{0}";
        private const string _EndPointTableHeader = "EPT,EPN,BN,PN,PV{0}";
        /// <summary>
        /// This end marker has a single {0}, whereas the macro, matrix and group end markers repeat
        /// it.
        /// </summary>
        private const string _EndPointTableEnd = "END POINT CONFIGURATION TABLE - END{0}";

        // GROUP FILE
        private const string _GroupFileNameSuffix = "";     //the file name is user defined
        private const string _GroupHeader = "GROUP{0}{0}";
        private const string _GroupTableStart = "GROUP TABLE - START{0}";
        private const string _GroupTableHeader = "EPT,EPN{0}";
        private const string _GroupTableEnd = "GROUP TABLE - END{0}{0}";

        // GPIO TABLE
        private const string _GpioFileNameSuffix = "_GPIO";  //the file name is user defined
        private const string _GpioFileName = "GPIOTable";
        /// <summary>
        /// The high and low values are the same two characters in opposite order; both are kept as
        /// strings rather than numbers so they are written exactly as shown.
        /// </summary>
        private const string _GpioHighString = "10";
        private const string _GpioLowString = "01";

        // CUSTOM EVENTS
        private const string _CustomEventsFileName = "GlobalPortEventTable";
        private const string _CustomEventsFileNameSuffix = ".txt";
        /// <summary>
        /// The custom events file holds two tables in sequence, an event table and then a
        /// destination table. Each has its own start, column and end constants.
        /// </summary>
        private const string _CustomEventsEventTableStart = "GLOBAL PORT EVENT TABLE - START{0}";
        private const string _CustomEventsEventTableHeader = "EVENT,COMMAND,ARGUMENT,DESTINATION{0}";
        private const string _CustomEventsEventTableEnd = "GLOBAL PORT EVENT TABLE - END{0}{0}";
        private const string _CustomEventsDestinationTableStart = "GLOBAL PORT DESTINATION TABLE - START{0}";
        private const string _CustomEventsDestinationTableHeader = "LISTEN PORT,DESTINATION IP,DESTINATION PORT{0}";
        private const string _CustomEventsDestinationTableEnd = "GLOBAL PORT DESTINATION TABLE - END{0}";

        // TIMERS
        private const string _TimersFileName = "TimedEvents";
        private const string _TimersFileNameSuffix = ".txt";
        private const string _TimersHeader = "TIMED EVENT CONFIGURATION FILE{0}{0}";
        private const string _TimersTableStart = "TIMED EVENT TABLE - START{0}";
        /// <summary>
        /// Eight columns; the first six are time fields followed by the command and a comment. Any
        /// comma inside a value would shift every later column.
        /// </summary>
        private const string _TimersTableHeader = "MIN,HOUR,DAY OF MONTH,MONTH,DAY OF WEEK,YEAR,COMMAND,COMMENT{0}";
        private const string _TimersTableEnd = "TIMED EVENT TABLE - END{0}";

        // VBOX TABLE
        private const string _VBoxName = "vboxtable";
        private const string _VBoxNameSuffix = ".txt";
        private const string _VBoxHeader = "VBOX TABLE{0}{0}";
        private const string _VBoxTableStart = "VBOX TABLE - START{0}";
        /// <summary>
        /// GLINK ORDER sits between the serial number and the device id, so a row carries the
        /// device's place in the link order alongside its identity.
        /// </summary>
        private const string _VBoxTableHeader = "BOX MODEL,BOX SERIAL No,GLINK ORDER,BOX DID,BOX LABEL{0}";
        private const string _VBoxTableEnd = "VBOX TABLE - END{0}";

        // GLINK ASSIGNMENT TABLE
        private const string _GLinkAssignmentFileName = "EbussAssignmentTable";
        private const string _GLinkAssignmentFileNameSuffix = ".txt";
        private const string _GLinkAssignmentHeader = "EBUSS ASSIGNMENT TABLE{0}{0}";
        private const string _GLinkAssignmentTableStart = "EBUSS ASSIGNMENT TABLE - START{0}";
        /// <summary>
        /// The column row pairs a text and a numeric output EPT with a system EPN and an EBUSS
        /// number; each row maps one output endpoint to one EBUSS assignment.
        /// </summary>
        private const string _GLinkAssignmentTableHeader = "OUTPUT EPT TEXT,OUTPUT EPT NUMERIC,SYSTEM EPN,EBUSS NUMBER{0}";
        private const string _GLinkAssignmentTableEnd = "EBUSS ASSIGNMENT TABLE - END{0}{0}";

        // VOIP SETTINGS
        private const string _VoipSettingsFileName = "VoipSettingsCFG";
        private const string _VoipSettingsFileNameSuffix = ".txt";
        private const string _VoipSettingsHeader = "VOIP CONFIGURATION FILE{0}{0}";
        private const string _VoipSettingsTableStart = "VOIP SETTINGS CONFIGURATION TABLE - START{0}";
        private const string _VoipSettingsTableHeader = "BN,PN,PV{0}";
        private const string _VoipSettingsTableEnd = "VOIP SETTINGS CONFIGURATION TABLE - END{0}";

        // VOIP SFB SETTINGS
        private const string _VoipSkypeSettingsFileName = "SFBSettingsCFG";
        private const string _VoipSkypeSettingsFileNameSuffix = ".txt";
        private const string _VoipSkypeSettingsHeader = "SFB SETTINGS CONFIGURATION FILE{0}{0}";
        private const string _VoipSkypeSettingsTableStart = "SFB SETTINGS CONFIGURATION TABLE - START{0}";
        private const string _VoipSkypeSettingsTableHeader = "BN,PN,PV{0}";
        private const string _VoipSkypeSettingsTableEnd = "SFB SETTINGS CONFIGURATION TABLE - END{0}";

        // VOIP MEDIA
        private const string _VoipMediaFileName = "c1_media";
        private const string _VoipMediaFileNameSuffix = ".txt";
        private const string _VoipMediaHeader = "MEDIA{0}{0}";
        private const string _VoipMediaTableStart = "MEDIA SETTINGS TABLE - START{0}";
        private const string _VoipMediaTableHeader = "SETTINGS{0}";
        private const string _VoipMediaTableEnd = "MEDIA SETTINGS TABLE - END{0}";
        private const string _VoipMediaCustom1 = "m=audio 0 RTP/AVP {0} {1}";  // {0} is the codec and {1} is the port
        /// <summary>
        /// These fragments are readonly instance arrays because C# arrays cannot be const. The
        /// "%%%" tokens are kept literally in the strings here.
        /// </summary>
        private readonly string[] _VoipMediaRequired1 = new string[] { "v=0", "o=rtp/1 0 0 IN IP4 %%%", "s=LorneDexInc.Rel-0.01", "c=IN IP4 %%%", "t=0 0" };
        private readonly string[] _VoipMediaRequired2 = new string[] { "a=rtpmap:0 PCMU/8000", "a=rtpmap:8 PCMA/8000", "a=rtpmap:9 G722/8000" };
        /// <summary>
        /// Both entries contain the same {0} placeholder, so formatting them with one value gives a
        /// matching rtpmap and fmtp pair.
        /// </summary>
        private readonly string[] _VoipMediaRequired3 = new string[] { "a=rtpmap:{0} telephone-event/8000", "a=fmtp:{0} 0-11" };
        private readonly string[] _VoipMediaRequired4 = new string[] { "a=ptime:20", "a=maxptime:20", "a=sendrecv" };

        // VOIP DIAL PLAN
        private const string _VoipDialplanFileName = "c1_dialplan";
        private const string _VoipDialplanFileNameSuffix = ".txt";
        private const string _VoipDialplanHeader = "DIAL PLAN{0}{0}";
        private const string _VoipDialplanTableStart = "DIAL PLAN SETTINGS TABLE - START{0}";
        private const string _VoipDialplanTableHeader = "SETTINGS{0}";
        private const string _VoipDialplanTableEnd = "DIAL PLAN SETTINGS TABLE - END{0}";
        /// <summary>
        /// The default dial plan is a single string whose alternatives are separated by "|".
        /// </summary>
        private const string _VoipDialplanDefault = "911|[8-9]xxx|600x|xxxxxxxxxL";

        // CC-1V2 2.0.x GATING GROUP CONFIGURATION
        private const string _GatingGroupConfigFileName = "GatingGroupConfiguration";
        private const string _GatingGroupConfigFileNameSuffix = ".txt";
        private const string _GatingGroupConfigHeader = "GATING GROUP CONFIGURATION FILE{0}{0}";
        private const string _GatingGroupConfigTableStart = "GATING GROUP CONFIGURATION TABLE - START{0}";
        private const string _GatingGroupConfigTableHeader = "GGT,GGN,BN,PN,PV{0}";
        private const string _GatingGroupConfigTableEnd = "GATING GROUP CONFIGURATION TABLE - END{0}";

        // CC-1V2 2.0.x ROOM DIVIDER STATE TABLE
        private const string _RoomDividerStateFileName = "RoomDividerStateTable";
        private const string _RoomDividerStateFileNameSuffix = ".txt";
        private const string _RoomDividerStateHeader = "ROOM DIVIDER STATE TABLE{0}{0}";
        private const string _RoomDividerStateTableStart = "ROOM DIVIDER STATE TABLE - START{0}";
        /// <summary>
        /// This base column row has no placeholder and no line ending. The full row is built by
        /// appending _RoomDividerStateTableHeaderDivider once per division.
        /// </summary>
        private const string _RoomDividerStateTableHeader = "ROOM NUMBER,SUB ROOM NAME,CFG FILENAME";
        private const string _RoomDividerStateTableHeaderDivider = ",DIV {0} STATE"; //where {0} is the division number, which is looped 1 - 8
        private const string _RoomDividerStateTableEnd = "ROOM DIVIDER STATE TABLE - END{0}";
        /// <summary>
        /// Divider GPIO assignments are keyed by an unsigned number. Room divider states and room
        /// commands are keyed by string, so two rooms with the same key string share one entry.
        /// </summary>
        private readonly Dictionary<uint, SDivGPIOTable> _DividerGPIOAssignment = new Dictionary<uint, SDivGPIOTable>();
        private readonly Dictionary<string, SRoomDivStateTable> _RoomDividerState = new Dictionary<string, SRoomDivStateTable>();
        private readonly Dictionary<string, List<CROOMCmd>> _RoomProperties = new Dictionary<string, List<CROOMCmd>>();

        // CC-1V2 2.0.x DIVIDER GPIO ASSIGNMENT TABLE
        private const string _DividerGpioAssignmentFileName = "DividerGPIOAssignmentTable";
        private const string _DividerGpioAssignmentFileNameSuffix = ".txt";
        private const string _DividerGpioAssignmentHeader = "DIVIDER GPIO ASSIGNMENT TABLE{0}{0}";
        private const string _DividerGpioAssignmentTableStart = "DIVIDER GPIO ASSIGNMENT TABLE - START{0}";
        private const string _DividerGpioAssignmentTableHeader = "ROOM NUMBER,DIVIDER NUMBER,GPIO EPT,GPIO EPN{0}";
        private const string _DividerGpioAssignmentTableEnd = "DIVIDER GPIO ASSIGNMENT TABLE - END{0}";

        // CC-1V2 2.0.x - Room Settings file
        private const string _RoomSettingsFileName = "RoomSettings";
        /// <summary>
        /// The room settings and master file suffixes are empty, so these files are named by their
        /// base name alone.
        /// </summary>
        private const string _RoomSettingsFileNameSuffix = "";

        // CC-1V2 2.0.x - Master file
        private const string _MasterFileFileName = "Master_Init";
        private const string _MasterFileFileNameSuffix = "";

        // CC-1V2 2.0.x - Global Allocation Table
        private const string _GlobalAllocationFileName = "GlobalAllocation";
        private const string _GlobalAllocationFileNameSuffix = ".txt";
        private const string _GlobalAllocationHeader = "GLOBAL ALLOCATION TABLE{0}{0}";
        private const string _GlobalAllocationTableStart = "GLOBAL ALLOCATION TABLE - START{0}";
        private const string _GlobalAllocationTableHeader = "EPT,SEPN,Name,Serial Number,Room Number,Partition{0}";
        private const string _GlovalAllocationTableEnd = "GLOBAL ALLOCATION TABLE - END{0}";

        /// <summary>
        /// Set only after ConvertToCSV has created the directory without error. Until then it stays
        /// empty, and ConvertLiveValues does not touch it.
        /// </summary>
        private string _DestinationDirectory = String.Empty;
        private CStackDev _StackInfo;
        /// <summary>
        /// Index arrays for the PLink up and down directions.
        /// </summary>
        private ushort[] _PlinkUpIndex;
        private ushort[] _PlinkDownIndex;
        private readonly Dictionary<uint, EvveTor.CBoxDev> _Boxdevs = new Dictionary<uint, CBoxDev>();
        /// <summary>
        /// Both VoIP settings dictionaries are keyed by an unsigned id, so one id holds at most one
        /// settings object of each kind.
        /// </summary>
        private readonly Dictionary<uint, CVoipSettings> _VoipSettings = new Dictionary<uint, CVoipSettings>(); // VoipSettings for each KTHsip 
        private readonly Dictionary<uint, CSFBSettings> _SkypeVoipSettings = new Dictionary<uint, CSFBSettings>(); // VoipSettings for each KTHsip 
        private readonly Dictionary<uint, CVoipBase> _VoipBases = new Dictionary<uint, CVoipBase>(); // Voip bases
        private readonly Dictionary<uint, CVoipSkypeBase> _SkypeVoipBases = new Dictionary<uint, CVoipSkypeBase>(); // Voip bases
        private readonly Dictionary<uint, CVTableDevice> _Vtabledevs = new Dictionary<uint, CVTableDevice>();
        private string _CustomEventDestination = String.Empty;
        /// <summary>
        /// Group members are stored as object, so one group can hold entries of different types.
        /// </summary>
        private readonly Dictionary<string, List<object>> _Groups = new Dictionary<string, List<object>>();
        /// <summary>
        /// Each macro name maps to its list of lines; a repeated name refers to the same entry.
        /// </summary>
        private readonly Dictionary<string, List<string>> _Macros = new Dictionary<string, List<string>>();
        private readonly Dictionary<uint, CTimedEvent> _Timers = new Dictionary<uint, CTimedEvent>();
        private readonly List<string> _CustomEvents = new List<string>();

        // New fields for LINK-API V2.0.x.
        private readonly Dictionary<uint, CGPIOPin> _GpioLogicInput = new Dictionary<uint, CGPIOPin>();
        private readonly Dictionary<uint, CGPIOPin> _GpioOpenCollectorOutput = new Dictionary<uint, CGPIOPin>();
        private readonly Dictionary<uint, CGPIOPin> _GpioPoweredLogicOutput = new Dictionary<uint, CGPIOPin>();
        private readonly Dictionary<string, List<CEventAction>> _GpioLogicInputActions = new Dictionary<string, List<CEventAction>>();
        private readonly Dictionary<string, List<CEventAction>> _GpioOpenControllerActions = new Dictionary<string, List<CEventAction>>();
        private readonly Dictionary<string, List<CEventAction>> _GpioPoweredLogicActions = new Dictionary<string, List<CEventAction>>();
        private readonly Dictionary<string, List<CEventAction>> _TimerActions = new Dictionary<string, List<CEventAction>>();

        // GPIO Arrays
        private readonly List<CTIMP013GPIO> _GPIOs = new List<CTIMP013GPIO>();
        private readonly List<CTIMP013GPIO_Exp_Input> _GPIOExpInputs = new List<CTIMP013GPIO_Exp_Input>();
        private readonly List<CTIMP013GPIO_Exp_Output> _GPIOExpOutputs = new List<CTIMP013GPIO_Exp_Output>();

        // GLINK data
        private uint _GLinkIndex = 1;

        // Stores the result of GLINK -> SEPN -> LINK EPN mapping. They Key is the GLINK index plus the original EPN from
        // the input file, and the value is the GLINK assignment table key in EBUSS.txt
        private readonly Dictionary<Tuple<ushort, uint>, uint> _GLinkAssignmentMapping = new Dictionary<Tuple<ushort, uint>, uint>();
        /// <summary>
        /// A second map with the same key shape; it keeps the reference-side result separate from
        /// _GLinkAssignmentMapping.
        /// </summary>
        private readonly Dictionary<Tuple<ushort, uint>, uint> _GLinkAssignmentReferenceMapping = new Dictionary<Tuple<ushort, uint>, uint>();

        // Stores the result our PLINK -> SEPN -> PLINK EPT mapping.
        private readonly Dictionary<Tuple<uint, ushort, ushort>, ushort> _PLinkUpMapping = new Dictionary<Tuple<uint, ushort, ushort>, ushort>();
        private readonly Dictionary<Tuple<uint, ushort, ushort>, ushort> _PLinkDownMapping = new Dictionary<Tuple<uint, ushort, ushort>, ushort>();

        /// <summary>
        /// The class "[,]" matches one comma, just as "," would. Replacing its matches strips every
        /// comma from a value so it cannot be read as an extra column separator in these
        /// comma-separated tables.
        /// </summary>
        private readonly Regex _RemoveIllegalCommas = new Regex( "[,]" );  // This is a filter that gets rid of any commas left in string.
        // built in BuildDeviceEndpointMapping
        private readonly Dictionary<Tuple<EDataType, ushort>, uint /* Endpoint count */> _DeviceEndpointCountMapping = new Dictionary<Tuple<EDataType, ushort>, uint>();

        /// <summary>
        /// The constructor stores the shared helpers and builds the endpoint count map. Kernel is
        /// not set here, so it must be assigned before ConvertToCSV, or that call fails with
        /// KernelIsNull.
        /// </summary>
        public RoomRConverter( EPPT2RoomRCommon _Common, CommandConverter _CommandConverter )
        {
            E2RCommon = _Common;
            CommandConverter = _CommandConverter;
            BuildDeviceEndpointMapping();
        }
        internal EPPT2RoomRCommon E2RCommon { get; }
        internal CommandConverter CommandConverter { get; }
        public CKernel Kernel { get; set; }
        /// <summary>
        /// Private and replaced on each conversion: by the updated table in ConvertToCSV and by
        /// vtableCmd.VTable in ConvertLiveValues.
        /// </summary>
        private CVTable VTable { get; set; }

        /// <summary>
        /// Returns false and sets error when Kernel is null or the directory cannot be prepared.
        /// Otherwise the result comes from WriteDataToFiles. Error is not reset to None first, so
        /// on success it keeps whatever the caller passed in unless a later step sets it.
        /// </summary>
        public bool ConvertToCSV( ref CVTable vtable, string csvDestinationPath, ref EPAT2RoomR.EErrorCodes error )
        {
            bool rval = true;

            if ( Kernel == null )
            {
                error = EPAT2RoomR.EErrorCodes.KernelIsNull;
                rval = false;
            }
            else
            {
                try
                {
                    if ( Directory.Exists( csvDestinationPath ) )
                    {
                        // Recursive delete, so all earlier output in the destination is removed
                        // before the directory is recreated empty.
                        Directory.Delete( csvDestinationPath, true );
                    }
                    Directory.CreateDirectory( csvDestinationPath );
                    _DestinationDirectory = csvDestinationPath;
                }
                catch
                {
                    rval = false;
                    error = EPAT2RoomR.EErrorCodes.DestinationDirectoryCreationFailed;
                }
            }

            if ( rval )
            {
                // Clears the state of any previous run on this instance; without it, data from an
                // earlier conversion would be written again.
                InitMemberData( true );

                // The update runs before the table is stored in VTable, so ParseKernel and the
                // writers see the updated table.
                UpdateVTable( ref vtable );
                VTable = vtable;

                // The result of ParseKernel is not checked. It can only report through error, and
                // the return value reflects WriteDataToFiles alone.
                ParseKernel( ref error );
                rval = WriteDataToFiles( ref error );
            }

            return rval;
        }

        /// <summary>
        /// Results build up in rval with &amp;=, so a single failing table makes the whole call
        /// return false while the others are still converted. ConvertTypes records which kinds of
        /// table were seen.
        /// </summary>
        public bool ConvertLiveValues( string directoryToFileSet, ref List<IRCommand> commands, ref EPAT2RoomR.EErrorCodes error, ref CVTableCmd vtableCmd )
        {
            bool rval = true;
            error = EPAT2RoomR.EErrorCodes.None;
            EConvertTypes convertTypes = EConvertTypes.None;

            InitMemberData( false );

            List<Tuple<string, string>> fileNameToContents = new List<Tuple<string, string>>();
            // Fills the list with (file name, contents) pairs; the later steps match tables on the
            // contents, not the file name.
            GetTables( directoryToFileSet, fileNameToContents );

            string contents = GetVboxTable( ref fileNameToContents );
            // An empty string means no VBox table was found; in that case vtableCmd is left as the
            // caller passed it.
            if ( contents.Length > 0 )
            {
                rval = GetVBoxCommands( contents , ref vtableCmd);
                convertTypes |= EConvertTypes.VBoxTable;
            }

            // Taken from vtableCmd whether or not a VBox table was read.
            VTable = vtableCmd.VTable;

            string thirdStrOf = String.Empty;


            // Each call may return another PLink table, with thirdStrOf passed by ref between
            // calls. The loop ends only once GetPlinkTable returns an empty string.
            do // we do this to catch multiple PLINK files
            {
                contents = GetPlinkTable( ref fileNameToContents, ref thirdStrOf );

                if ( contents.Length > 0 )
                {
                    rval &= GetPlinkEntries( contents, thirdStrOf, ref vtableCmd );
                    convertTypes |= EConvertTypes.PLinkTable;
                }
            } while ( contents != String.Empty );

            // The loop runs backwards so RemoveAt(i) only shifts entries already visited. For
            // example, with three entries, removing index 2 leaves indexes 0 and 1 still to check.
            for ( int i = fileNameToContents.Count - 1; i >= 0; i-- )
            {
                // The title is the text before the first '-'; for example "ROOM SETTINGS TABLE -
                // START" gives "ROOM SETTINGS TABLE ". If a contents string has no '-', IndexOf
                // returns -1 and Substring(0, -1) throws ArgumentOutOfRangeException.
                if ( fileNameToContents[i].Item2.Substring( 0, fileNameToContents[i].Item2.IndexOf( '-', 0 ) ).Contains( _RoomSettingsPrefix ) )
                {
                    rval &= GetRoomCommands( fileNameToContents[i].Item2, ref commands );
                    // The room tables are removed here so the dispatch loop below does not see
                    // them again.
                    fileNameToContents.RemoveAt( i );
                    convertTypes |= EConvertTypes.RoomCommands;
                }
            }

            // We want this room setting command to be first because some function commands will change it
            //  namely DISPLAY and SETUP TWOWIRE
            if ( vtableCmd.VTable != null )
            {
                // The insert happens after the room commands have been appended, so vtableCmd
                // lands ahead of them. It is skipped when no VTable is present.
                commands.Insert( 0, vtableCmd );
            }


            // Branch order matters because matching is by substring of the title. A title
            // containing both "END POINT" and "MATRIX" is treated as endpoints. Titles matching no
            // branch are skipped silently. Each branch is combined into rval, so the returned
            // value reports every conversion run.
            foreach ( Tuple<string, string> fileToContents in fileNameToContents )
            {
                // The same title rule as the room check: a table whose contents lack '-' throws
                // here.
                string commandName = fileToContents.Item2.Substring( 0, fileToContents.Item2.IndexOf( '-', 0 ) );

                if ( commandName.Contains( "END POINT" ) )
                {
                    rval &= GetEndPointCommands( fileToContents.Item2, ref commands );
                    convertTypes |= EConvertTypes.EndPointCommands;
                }
                else if ( commandName.Contains( "MATRIX" ) )
                {
                    rval &= GetMatrixCommands( fileToContents.Item2, ref commands );
                    convertTypes |= EConvertTypes.MatrixCommands;
                }
                else if ( ( commandName.Contains( _DevicePrefix ) ) && ( !commandName.Contains( "VBOX" ) ) )
                {
                    rval &= GetBoxCommands( fileToContents.Item1, fileToContents.Item2, ref commands );
                    convertTypes |= EConvertTypes.BoxCommands;
                }
                else if ( commandName.Contains( _StackPrefix ) )
                {
                    rval &= GetStackCommands( fileToContents.Item2, ref commands );
                    convertTypes |= EConvertTypes.StackCommands;
                }
                else if ( commandName.Contains( "VOIP" ) )
                {
                    rval &= GetVoipCommands( fileToContents.Item2, ref commands );
                    convertTypes |= EConvertTypes.VoipCommands;
                }

                else if ( commandName.Contains( "DANTE" ) )
                {
                    rval &= GetDanteCommands( fileToContents.Item1, fileToContents.Item2, ref commands );
                    convertTypes |= EConvertTypes.DanteCommands;
                }

                else if (commandName.Contains("NETWORK PORT"))
                {
                    // Unlike the other branches, this one takes no command list; it only records
                    // the network port data from the file.
                    rval &= GetNetworkPortData(fileToContents.Item1, fileToContents.Item2);
                    convertTypes |= EConvertTypes.NetworkPort;
                }

                else if ( commandName.Contains( "GATING GROUP" ) )
                {
                    rval &= GetGatingGroupCommands( fileToContents.Item2, ref commands );
                    convertTypes |= EConvertTypes.GatingGroupCommands;
                }

            }

            // Special case - used only if endpoints or matrix entries have been converted
            if ( ( convertTypes & EConvertTypes.EndPointCommands ) == EConvertTypes.EndPointCommands || (( convertTypes & EConvertTypes.MatrixCommands ) == EConvertTypes.MatrixCommands) )
            {
                // convertTypes is passed by ref, so GetReferenceCommands can read the flags
                // gathered above and change them.
                rval &= GetReferenceCommands( ref commands, ref convertTypes );
            }

            return rval;
        }

        #region Private methods

        /// <summary>
        /// Copies the type and object id from the first entry of LocationID.IDNode, plus the name
        /// and serial number. It expects IDNode to hold at least one element, and any later nodes
        /// are ignored.
        /// </summary>
        private void CopyDevToVBox( CTimpDeviceProps robj, ref CVTableDevice vobj )
        {
            vobj.IDNode.ObjectID = robj.LocationID.IDNode[0].ObjectID;
            vobj.IDNode.Type = robj.LocationID.IDNode[0].Type;
            vobj.Name = robj.Name;
            vobj.SerialNumber = robj.SerialNumber;
        }
        /// <summary>
        /// The same copy as the CTimpDeviceProps overload, for CHuddleDeviceProps; the two types
        /// have no shared parameter type here, so the body is repeated.
        /// </summary>
        private void CopyDevToVBox( CHuddleDeviceProps robj, ref CVTableDevice vobj )
        {
            vobj.IDNode.ObjectID = robj.LocationID.IDNode[0].ObjectID;
            vobj.IDNode.Type = robj.LocationID.IDNode[0].Type;
            vobj.Name = robj.Name;
            vobj.SerialNumber = robj.SerialNumber;
        }

        #endregion
    }
}
