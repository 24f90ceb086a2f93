using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using RmrProtocol_V10;
using Slf;
using ZalviVio;
using static SellaTia.EPAT2RoomR;

namespace SellaTia
{
    /// <summary>
    /// Converts a kernel of firmware version 4 into a directory of CSV tables that the devices
    /// load, and reads such a directory of live values back into RoomR commands.
    /// </summary>
    partial class RoomRConverter
    {
        /// <summary>
        /// Creates a converter that uses the shared common services and command converter.
        /// </summary>
        public RoomRConverter(EPPT2RoomRCommon common, CommandConverter commandConverter)
        {
            E2RCommon = common;
            CommandConverter = commandConverter;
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
        /// Converts the kernel into a directory of CSV files. The directory is emptied first; a
        /// failure to prepare it is tried three times, 50 ms apart.
        /// </summary>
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
                for (int count = 0; count < 3; count++)
                {
                    try
                    {
                        if (Directory.Exists(csvDestinationPath))
                        {
                            Directory.Delete(csvDestinationPath, true);
                        }
                        Directory.CreateDirectory(csvDestinationPath);
                        _DestinationDirectory = csvDestinationPath;
                    }
                    catch (Exception e)
                    {
                        if (count >= 2)
                        {
                            E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, "Threw exception: " + e.Message, LogLevel.ERROR);
                            retVal = false;
                            error = EErrorCodes.DestinationDirectoryCreationFailed;
                        }
                        else
                        {
                            System.Threading.Thread.Sleep(50);
                        }
                        continue;
                    }
                    break;
                }
            }

            if (retVal == true)
            {
                InitMemberData(push);

                // ensure the vtable is properly formatted
                UpdateVTable(ref vtable);
                VTable = vtable;

                E2RCommon.ThrowNotImplementedException("ConvertToCSV", "Parsing File", LogLevel.INFO);
                ParseKernel(ref error);

                E2RCommon.ThrowNotImplementedException("ConvertToCSV", "Writing Files", LogLevel.INFO);
                retVal = WriteDataToFiles(ref error);
                E2RCommon.ThrowNotImplementedException("ConvertToCSV", E2RCommon.MyFormat("Writing Files returned {0}", retVal), LogLevel.INFO);
            }

            return retVal;
        }

        /// <summary>
        /// Reads a directory of CSV tables and converts their live values into RoomR commands. The
        /// VBox and PLink tables come first and make the vtable command, which leads the list;
        /// the room tables follow, then every other table by its title. The result is false when
        /// any step failed.
        /// </summary>
        public bool ConvertLiveValues(string directoryToFileSet, ref List<IRCommand> commands, ref EErrorCodes error, ref CVTableCmd vtableCmd)
        {
            bool retVal = true;
            error = EErrorCodes.None;
            eConvertTypes convertedTypes = eConvertTypes.None;

            InitMemberData(false);

            List<Tuple<string, string>> tables = new List<Tuple<string, string>>();
            GetTables(directoryToFileSet, tables);

            // the VBox table has to be handled first
            string tableText = GetVboxTable(ref tables);
            if (tableText.Length > 0)
            {
                retVal = GetVBoxCommands(tableText, ref error, ref vtableCmd);
                convertedTypes |= eConvertTypes.VBoxTable;
            }
            VTable = vtableCmd.VTable;

            // then every PLink table
            string plinkName = string.Empty;
            do
            {
                tableText = GetPlinkTable(ref tables, ref plinkName);
                if (tableText.Length > 0)
                {
                    retVal &= GetPlinkEntries(tableText, plinkName, ref vtableCmd, ref error);
                    convertedTypes |= eConvertTypes.PLinkTable;
                }
            } while (tableText != string.Empty);

            // room settings are taken out of the list before the remaining tables
            for (int index = tables.Count - 1; index >= 0; index--)
            {
                string roomTable = tables[index].Item2;
                string roomTitle = roomTable.Substring(0, roomTable.IndexOf('-', 0));
                if (roomTitle.Contains(_RoomSettingsPrefix))
                {
                    retVal &= GetRoomCommands(roomTable, ref commands, ref error);
                    tables.RemoveAt(index);
                    convertedTypes |= eConvertTypes.RoomCommands;
                }
            }

            if (vtableCmd.VTable != null)
            {
                commands.Insert(0, vtableCmd);
            }

            foreach (Tuple<string, string> table in tables)
            {
                string title = table.Item2.Substring(0, table.Item2.IndexOf('-', 0));
                if (title.Contains("END POINT"))
                {
                    retVal &= GetEndPointCommands(table.Item2, ref commands, ref error);
                    convertedTypes |= eConvertTypes.EndPointCommands;
                }
                else if (title.Contains("MATRIX"))
                {
                    retVal &= GetMatrixCommands(table.Item2, ref commands, ref error);
                    convertedTypes |= eConvertTypes.MatrixCommands;
                }
                else if (title.Contains(_DevicePrefix) && !title.Contains("VBOX"))
                {
                    retVal &= GetBoxCommands(table.Item1, table.Item2, ref commands, ref error);
                    convertedTypes |= eConvertTypes.BoxCommands;
                }
                else if (title.Contains(_StackPrefix))
                {
                    retVal &= GetStackCommands(table.Item2, ref commands, ref error);
                    convertedTypes |= eConvertTypes.StackCommands;
                }
                else if (title.Contains("VOIP"))
                {
                    retVal &= GetVoipCommands(table.Item2, ref commands, ref error);
                    convertedTypes |= eConvertTypes.VoipCommands;
                }
                else if (title.Contains("DANTE"))
                {
                    retVal &= GetDanteCommands(table.Item1, table.Item2, ref commands, ref error);
                    convertedTypes |= eConvertTypes.DanteCommands;
                }
                else if (title.Contains("NETWORK PORT"))
                {
                    retVal &= GetNetworkPortData(table.Item1, table.Item2, ref commands, ref error);
                    convertedTypes |= eConvertTypes.NetworkPort;
                }
            }

            // references are only needed when end points or matrix entries were converted
            if ((convertedTypes & eConvertTypes.EndPointCommands) == eConvertTypes.EndPointCommands ||
                (convertedTypes & eConvertTypes.MatrixCommands) == eConvertTypes.MatrixCommands)
            {
                retVal &= GetReferenceCommands(ref commands, ref error, ref convertedTypes);
            }

            return retVal;
        }

        /// <summary>
        /// Copies the identifying values of a device into its vtable entry; only the first IDNode
        /// of the location is used.
        /// </summary>
        private void CopyDevToVBox(CTimpDeviceProps robj, ref CVTableDevice vobj)
        {
            vobj.IDNode.ObjectID = robj.LocationID.IDNode[0].ObjectID;
            vobj.IDNode.Type = robj.LocationID.IDNode[0].Type;
            vobj.Name = robj.Name;
            vobj.SerialNumber = robj.SerialNumber;
        }

        /// <summary>
        /// Turns one stored command into its macro line, by the command's class. A class with no
        /// macro form sets MacroCommandTranslationNotImplemented and returns false.
        /// </summary>
        private bool GetMacroString(IRCommand irobj, ref string macrostring, ref EErrorCodes error, bool stripPrefix = false)
        {
            bool result;

            if (irobj is CClearFilter) result = GetClearFilterMacroString((CClearFilter)irobj, ref macrostring);
            else if (irobj is CClearMatrix) result = GetClearMatrixMacroString((CClearMatrix)irobj, ref macrostring);
            else if (irobj is CCrossoverFilterCmd) result = GetCrossoverMacroString((CCrossoverFilterCmd)irobj, ref macrostring);
            else if (irobj is CGetValue) result = GetGetValueMacroString((CGetValue)irobj, ref macrostring, ref error);
            else if (irobj is CHornFilterCmd) result = GetHornMacroString((CHornFilterCmd)irobj, ref macrostring);
            else if (irobj is CMacroDelay) result = GetDelayMacroString((CMacroDelay)irobj, ref macrostring);
            else if (irobj is CMacroDelaySec) result = GetDelaySecMacroString((CMacroDelaySec)irobj, ref macrostring);
            else if (irobj is CMatrixCmd) result = GetMatrixMacroString((CMatrixCmd)irobj, ref macrostring, ref error);
            else if (irobj is CNotchFilterCmd) result = GetNotchMacroString((CNotchFilterCmd)irobj, ref macrostring);
            else if (irobj is CPassFilterCmd) result = GetPassMacroString((CPassFilterCmd)irobj, ref macrostring);
            else if (irobj is CPeqFilterCmd) result = GetPeqMacroString((CPeqFilterCmd)irobj, ref macrostring);
            else if (irobj is CRamp) result = GetRampMacroString((CRamp)irobj, ref macrostring);
            else if (irobj is CRunCommand) result = GetRunMacroString((CRunCommand)irobj, ref macrostring, ref error);
            else if (irobj is CSetRelativeValue) result = GetSetRelMacroString((CSetRelativeValue)irobj, ref macrostring, stripPrefix);
            else if (irobj is CSetValue) result = GetSetValueMacroString((CSetValue)irobj, ref macrostring, stripPrefix, ref error);
            else if (irobj is CShelvingFilterCmd) result = GetShelvingMacroString((CShelvingFilterCmd)irobj, ref macrostring);
            else if (irobj is CSystemDefault) result = GetDefaultMacroString((CSystemDefault)irobj, ref macrostring);
            else if (irobj is CSystemReset) result = GetResetMacroString((CSystemReset)irobj, ref macrostring);
            else if (irobj is CSystemShutdown) result = GetShutdownMacroString((CSystemShutdown)irobj, ref macrostring);
            else if (irobj is CVersionCmd) result = GetVersionMacroString((CVersionCmd)irobj, ref macrostring);
            else
            {
                result = false;
                error = EErrorCodes.MacroCommandTranslationNotImplemented;
                E2RCommon.ThrowNotImplementedException(nameof(GetMacroString), E2RCommon.MyFormat("Command {0} not implemented.", irobj == null ? "null" : irobj.GetType().Name), LogLevel.Debug);
            }

            return result;
        }

        /// <summary>
        /// Writes one line at the stream's current position, by default ending it with a newline.
        /// </summary>
        private void WriteToFile(FileStream fs, string line, bool addNewLine = true)
        {
            if (addNewLine)
            {
                line += Environment.NewLine;
            }

            byte[] info = new UTF8Encoding(true).GetBytes(line);
            fs.Write(info, 0, info.Length);
        }

        #region Constants
        private const string _RevisionLine = "Revision: {0}{1}";
        private const string _TimestampLine = "Timestamp: {0}{1}{1}";

        private const string _DevicePrefix = "BOX";
        private const string _ClearMatrixPrefix = "CLRMATRIX";
        private const string _EndPointPrefix = "EP";
        private const string _EndPointFilePrefix = "EPCF";
        private const string _FactoryDefaultPrefix = "FACTORYDEFAULT";
        private const string _FilterPrefix = "FILTER";
        private const string _CrosspointPrefix = "MT";
        private const string _MacroFilePrefix = "MCCF";
        private const string _ResetPrefix = "RESET";
        private const string _RoomSettingsPrefix = "ROOM";
        private const string _ShutdownPrefix = "SHUTDOWN";
        private const string _StackPrefix = "STACK";
        private const string _TimedEventsPrefix = "TIMEDEVENTS";
        private const string _VersionPrefix = "VERSION";
        private const string _WaitPrefix = "WAIT";

        private const string _MacroHeader = "MACRO CONFIGURATION FILE{0}{0}";
        private const string _MacroTableStart = "MACRO CONFIGURATION TABLE - START{0}";
        private const string _MacroTableHeader = "SERIAL CMD PREFIX,C2,C3,C4,C5,C6,C7{0}";
        private const string _MacroTableEnd = "MACRO CONFIGURATION TABLE - END{0}{0}";

        private const string _MatrixHeader = "MATRIX CONFIGURATION FILE{0}{0}";
        private const string _MatrixTableStart = "MATRIX CONFIGURATION TABLE - START{0}";
        private const string _MatrixTableHeader = "EPTI,EPNI,EPTO,EPNO,CPE,CPAT,CPAV{0}";
        private const string _MatrixTableEnd = "MATRIX CONFIGURATION TABLE - END{0}{0}";

        private const string _EndPointFileNameSuffix = "_EPCF";
        private const string _EndPointHeader = "END POINT CONFIGURATION FILE{0}{0}";
        private const string _EndPointTableStart = "END POINT CONFIGURATION TABLE - START{0}";
        private const string _EndPointTableHeader = "EPT,EPN,BN,PN,PV{0}";
        private const string _EndPointTableEnd = "END POINT CONFIGURATION TABLE - END{0}";

        private const string _GroupHeader = "GROUP{0}{0}";
        private const string _GroupTableStart = "GROUP TABLE - START{0}";
        private const string _GroupTableHeader = "EPT,EPN{0}";
        private const string _GroupTableEnd = "GROUP TABLE - END{0}{0}";

        private const string _GpioFileNameSuffix = "_GPIO";
        private const string _GpioFileName = "GPIOTable";
        private const string _GpioHighString = "10";
        private const string _GpioLowString = "01";

        private const string _CustomEventsFileName = "GlobalPortEventTable";
        private const string _CustomEventsEventTableStart = "GLOBAL PORT EVENT TABLE - START{0}";
        private const string _CustomEventsEventTableHeader = "EVENT,COMMAND,ARGUMENT,DESTINATION{0}";
        private const string _CustomEventsEventTableEnd = "GLOBAL PORT EVENT TABLE - END{0}{0}";
        private const string _CustomEventsDestinationTableStart = "GLOBAL PORT DESTINATION TABLE - START{0}";
        private const string _CustomEventsDestinationTableHeader = "LISTEN PORT,DESTINATION IP,DESTINATION PORT{0}";
        private const string _CustomEventsDestinationTableEnd = "GLOBAL PORT DESTINATION TABLE - END{0}";

        private const string _TimersFileName = "TimedEvents";
        private const string _TimersHeader = "TIMED EVENT CONFIGURATION FILE{0}{0}";
        private const string _TimersTableStart = "TIMED EVENT TABLE - START{0}";
        private const string _TimersTableHeader = "MIN,HOUR,DAY OF MONTH,MONTH,DAY OF WEEK,YEAR,COMMAND,COMMENT{0}";
        private const string _TimersTableEnd = "TIMED EVENT TABLE - END{0}";

        private const string _VBoxName = "vboxtable";
        private const string _VBoxHeader = "VBOX TABLE{0}{0}";
        private const string _VBoxTableStart = "VBOX TABLE - START{0}";
        private const string _VBoxTableHeader = "BOX MODEL,BOX SERIAL No,GLINK ORDER,BOX DID,BOX LABEL{0}";
        private const string _VBoxTableEnd = "VBOX TABLE - END{0}";

        private const string _GLinkAssignmentFileName = "EbussAssignmentTable";
        private const string _GLinkAssignmentHeader = "EBUSS ASSIGNMENT TABLE{0}{0}";
        private const string _GLinkAssignmentTableStart = "EBUSS ASSIGNMENT TABLE - START{0}";
        private const string _GLinkAssignmentTableHeader = "OUTPUT EPT TEXT,OUTPUT EPT NUMERIC,SYSTEM EPN,EBUSS NUMBER{0}";
        private const string _GLinkAssignmentTableEnd = "EBUSS ASSIGNMENT TABLE - END{0}{0}";

        private const string _VoipSettingsFileName = "VoipSettingsCFG";
        private const string _VoipSettingsHeader = "VOIP CONFIGURATION FILE{0}{0}";
        private const string _VoipSettingsTableStart = "VOIP SETTINGS CONFIGURATION TABLE - START{0}";
        private const string _VoipSettingsTableEnd = "VOIP SETTINGS CONFIGURATION TABLE - END{0}";

        // The Skype for Business settings of a box: a table of its own in the VoIP style, so
        // that reading the live values takes it as VoIP settings.
        private const string _VoipSkypeSettingsFileName = "VoipSkypeSettingsCFG";
        private const string _VoipSkypeSettingsHeader = "VOIP SKYPE CONFIGURATION FILE{0}{0}";
        private const string _VoipSkypeSettingsTableStart = "VOIP SKYPE SETTINGS CONFIGURATION TABLE - START{0}";
        private const string _VoipSkypeSettingsTableEnd = "VOIP SKYPE SETTINGS CONFIGURATION TABLE - END{0}";

        private const string _VoipMediaFileName = "c1_media";
        private const string _VoipMediaHeader = "MEDIA{0}{0}";
        private const string _VoipMediaTableStart = "MEDIA SETTINGS TABLE - START{0}";
        private const string _VoipMediaTableEnd = "MEDIA SETTINGS TABLE - END{0}";
        private const string _VoipMediaCustom1 = "m=audio 0 RTP/AVP {0} {1}";
        private readonly string[] _VoipMediaRequired1 = new string[]
        {
            "v=0",
            "o=rtp/1 0 0 IN IP4 %%%",
            "s=ExampleCorp.Rel-0.01",
            "c=IN IP4 %%%",
            "t=0 0",
        };
        private readonly string[] _VoipMediaRequired2 = new string[]
        {
            "a=rtpmap:0 PCMU/8000",
            "a=rtpmap:8 PCMA/8000",
            "a=rtpmap:9 G722/8000",
        };
        private readonly string[] _VoipMediaRequired3 = new string[]
        {
            "a=rtpmap:{0} telephone-event/8000",
            "a=fmtp:{0} 0-11",
        };
        private readonly string[] _VoipMediaRequired4 = new string[]
        {
            "a=ptime:20",
            "a=maxptime:20",
            "a=sendrecv",
        };

        private const string _VoipDialplanFileName = "c1_dialplan";
        private const string _VoipDialplanHeader = "DIAL PLAN{0}{0}";
        private const string _VoipDialplanTableStart = "DIAL PLAN SETTINGS TABLE - START{0}";
        private const string _VoipDialplanTableEnd = "DIAL PLAN SETTINGS TABLE - END{0}";
        private const string _VoipDialplanDefault = "911|[8-9]xxx|600x|xxxxxxxxxL";

        private const string _GatingGroupConfigHeader = "GATING GROUP CONFIGURATION FILE{0}{0}";
        private const string _GatingGroupConfigTableStart = "GATING GROUP CONFIGURATION TABLE - START{0}";
        private const string _GatingGroupConfigTableHeader = "GGT,GGN,BN,PN,PV{0}";
        private const string _GatingGroupConfigTableEnd = "GATING GROUP CONFIGURATION TABLE - END{0}";

        private const string _RoomDividerStateFileName = "RoomDividerStateTable";
        private const string _RoomDividerStateHeader = "ROOM DIVIDER STATE TABLE{0}{0}";
        private const string _RoomDividerStateTableStart = "ROOM DIVIDER STATE TABLE - START{0}";
        private const string _RoomDividerStateTableHeader = "ROOM NUMBER,SUB ROOM NAME,CFG FILENAME";
        private const string _RoomDividerStateTableHeaderDivider = ",DIV {0} STATE";
        private const string _RoomDividerStateTableEnd = "ROOM DIVIDER STATE TABLE - END{0}";

        private const string _DividerGpioAssignmentFileName = "DividerGPIOAssignmentTable";
        private const string _DividerGpioAssignmentHeader = "DIVIDER GPIO ASSIGNMENT TABLE{0}{0}";
        private const string _DividerGpioAssignmentTableStart = "DIVIDER GPIO ASSIGNMENT TABLE - START{0}";
        private const string _DividerGpioAssignmentTableHeader = "ROOM NUMBER,DIVIDER NUMBER,GPIO EPT,GPIO EPN{0}";
        private const string _DividerGpioAssignmentTableEnd = "DIVIDER GPIO ASSIGNMENT TABLE - END{0}";

        private const string _RoomSettingsFileName = "RoomSettings";
        private const string _MasterFileFileName = "Master_Init";

        private const string _GlobalAllocationFileName = "GlobalAllocation";
        private const string _GlobalAllocationHeader = "GLOBAL ALLOCATION TABLE{0}{0}";
        private const string _GlobalAllocationTableStart = "GLOBAL ALLOCATION TABLE - START{0}";
        private const string _GlobalAllocationTableHeader = "ROOM NUMBER,ROOM NAME,SUB ROOM NAME,CFG FILENAME{0}";
        private const string _GlovalAllocationTableEnd = "GLOBAL ALLOCATION TABLE - END{0}";
        #endregion

        #region Member data
        private CStackDev _StackInfo;
        private ushort[] _PlinkUpIndex;
        private ushort[] _PlinkDownIndex;
        private string _DestinationDirectory = string.Empty;

        private readonly Dictionary<uint, sDivGPIOTable> _DividerGPIOAssignment = new Dictionary<uint, sDivGPIOTable>();
        private readonly Dictionary<string, sRoomDivStateTable> _RoomDividerState = new Dictionary<string, sRoomDivStateTable>();
        private readonly Dictionary<string, List<CROOMCmd>> _RoomProperties = new Dictionary<string, List<CROOMCmd>>();

        private readonly Dictionary<uint, CBoxDev> _Boxdevs = new Dictionary<uint, CBoxDev>();
        private readonly Dictionary<uint, CVoipSettings> _VoipSettings = new Dictionary<uint, CVoipSettings>();
        private readonly Dictionary<uint, CVoipBase> _VoipBases = new Dictionary<uint, CVoipBase>();
        private readonly Dictionary<uint, CSFBSettings> _SkypeVoipSettings = new Dictionary<uint, CSFBSettings>();
        private readonly Dictionary<uint, CVoipSkypeBase> _SkypeVoipBases = new Dictionary<uint, CVoipSkypeBase>();
        private readonly Dictionary<uint, CVTableDevice> _Vtabledevs = new Dictionary<uint, CVTableDevice>();

        private readonly Dictionary<Tuple<RmrProtocol_V10.Constants.EDataType, ushort>, uint> _DeviceEndpointCountMapping = new Dictionary<Tuple<RmrProtocol_V10.Constants.EDataType, ushort>, uint>();

        private string _CustomEventDestination = string.Empty;
        private readonly Dictionary<string, List<object>> _Groups = new Dictionary<string, List<object>>();
        private readonly Dictionary<string, List<string>> _Macros = new Dictionary<string, List<string>>();
        private readonly Dictionary<uint, CTimedEvent> _Timers = new Dictionary<uint, CTimedEvent>();
        private readonly List<string> _CustomEvents = new List<string>();

        private readonly Dictionary<uint, CGPIOPin> _GpioLogicInput = new Dictionary<uint, CGPIOPin>();
        private readonly Dictionary<uint, CGPIOPin> _GpioOpenCollectorOutput = new Dictionary<uint, CGPIOPin>();
        private readonly Dictionary<uint, CGPIOPin> _GpioPoweredLogicOutput = new Dictionary<uint, CGPIOPin>();
        private readonly Dictionary<string, List<CEventAction>> _GpioLogicInputActions = new Dictionary<string, List<CEventAction>>();
        private readonly Dictionary<string, List<CEventAction>> _GpioOpenControllerActions = new Dictionary<string, List<CEventAction>>();
        private readonly Dictionary<string, List<CEventAction>> _GpioPoweredLogicActions = new Dictionary<string, List<CEventAction>>();
        private readonly Dictionary<string, List<CEventAction>> _TimerActions = new Dictionary<string, List<CEventAction>>();

        private readonly List<CTIMP013GPIO> _GPIOs = new List<CTIMP013GPIO>();
        private readonly List<CTIMP013GPIO_Exp_Input> _GPIOExpInputs = new List<CTIMP013GPIO_Exp_Input>();
        private readonly List<CTIMP013GPIO_Exp_Output> _GPIOExpOutputs = new List<CTIMP013GPIO_Exp_Output>();

        // The converted channels of the kernel, by configuration name (user agents by box name).
        private readonly Dictionary<string, List<CTIMP013Fader>> _Faders = new Dictionary<string, List<CTIMP013Fader>>();
        private readonly Dictionary<string, List<CTIMP013Processing>> _ProcBlocks = new Dictionary<string, List<CTIMP013Processing>>();
        private readonly Dictionary<string, List<CTIMP013Telco_Rx>> _TelcoRxs = new Dictionary<string, List<CTIMP013Telco_Rx>>();
        private readonly Dictionary<string, List<CTIMP013Telco_Tx>> _TelcoTxs = new Dictionary<string, List<CTIMP013Telco_Tx>>();
        private readonly Dictionary<string, List<CTIMP013USB_Rx>> _UsbRxs = new Dictionary<string, List<CTIMP013USB_Rx>>();
        private readonly Dictionary<string, List<CTIMP013USB_Tx>> _UsbTxs = new Dictionary<string, List<CTIMP013USB_Tx>>();
        private readonly Dictionary<string, List<CTIMP013USB_Exp_Rx>> _UsbExpRxs = new Dictionary<string, List<CTIMP013USB_Exp_Rx>>();
        private readonly Dictionary<string, List<CTIMP013USB_Exp_Tx>> _UsbExpTxs = new Dictionary<string, List<CTIMP013USB_Exp_Tx>>();
        private readonly Dictionary<string, List<CTIMP014User_Agent>> _UserAgents = new Dictionary<string, List<CTIMP014User_Agent>>();
        private readonly Dictionary<string, List<CTIMP014SFB_User_Agent>> _SkypeUserAgents = new Dictionary<string, List<CTIMP014SFB_User_Agent>>();
        private readonly Dictionary<string, List<CTIMP014VoIP_Rx>> _VoipRxs = new Dictionary<string, List<CTIMP014VoIP_Rx>>();
        private readonly Dictionary<string, List<CTIMP014VoIP_Tx>> _VoipTxs = new Dictionary<string, List<CTIMP014VoIP_Tx>>();
        private readonly Dictionary<string, List<CTIMP013Dante_Rx>> _DanteRxs = new Dictionary<string, List<CTIMP013Dante_Rx>>();
        private readonly Dictionary<string, List<CTIMP013Dante_Tx>> _DanteTxs = new Dictionary<string, List<CTIMP013Dante_Tx>>();
        private readonly Dictionary<string, List<CGGMIC>> _GatingGroups = new Dictionary<string, List<CGGMIC>>();

        // The EBUSS (global link) number of each (endpoint type, system endpoint number).
        private uint _GLinkIndex = 1;
        private readonly Dictionary<Tuple<ushort, uint>, uint> _GLinkAssignmentMapping = new Dictionary<Tuple<ushort, uint>, uint>();
        private readonly Dictionary<Tuple<ushort, uint>, uint> _GLinkAssignmentReferenceMapping = new Dictionary<Tuple<ushort, uint>, uint>();

        // The PLink channel of each (device, endpoint type, expander endpoint).
        private readonly Dictionary<Tuple<uint, ushort, ushort>, ushort> _PLinkUpMapping = new Dictionary<Tuple<uint, ushort, ushort>, ushort>();
        private readonly Dictionary<Tuple<uint, ushort, ushort>, ushort> _PLinkDownMapping = new Dictionary<Tuple<uint, ushort, ushort>, ushort>();

        private readonly Regex _RemoveIllegalCommas = new Regex(@"[,]");
        #endregion

        #region Types
        /// <summary>
        /// The kinds of table that a set of live values held, as bit flags.
        /// </summary>
        [Flags]
        private enum eConvertTypes
        {
            None = 0x00000000,
            VBoxTable = 0x00000001,
            PLinkTable = 0x00000004,
            RoomCommands = 0x00000008,
            EndPointCommands = 0x00000010,
            MatrixCommands = 0x00000020,
            BoxCommands = 0x00000040,
            StackCommands = 0x00000080,
            VoipCommands = 0x00000100,
            ReferenceCommands = 0x00000200,
            DanteCommands = 0x00000400,
            NetworkPort = 0x00000800,
        }

        /// <summary>
        /// The endpoint types that the global and PLink tables key their channels by.
        /// </summary>
        private enum EBlockCodes : ushort
        {
            TELCO_RX = (ushort)CTIMPDefine.eCTelco_Rx,
            TELCO_TX = (ushort)CTIMPDefine.eCTelco_Tx,
            VOIP_TX = (ushort)CTIMPDefine.eCVoIP_Tx,
            VIRTUAL_RX = (ushort)CTIMPDefine.eOutput,
            USB_TX = (ushort)CTIMPDefine.eUSBTx,
            VIRTUAL_TX = (ushort)CTIMPDefine.eVirtUMics,
            PLINK_UP = 18,
            PLINK_DOWN = 19,
            USB_EXP_TX = (ushort)CTIMPDefine.eCUSB_Exp_Tx,
        }

        /// <summary>
        /// The endpoint types of the blocks whose system endpoint numbers the gating groups and
        /// global links name.
        /// </summary>
        private enum EEPATsepns : ushort
        {
            ETIMP013Microphone = (ushort)CTIMPDefine.eMicrophone,
            ETIMP013Fader = (ushort)CTIMPDefine.eDFader,
            ETIMP013Beamforming_Mic = (ushort)CTIMPDefine.eIURObjBeamforming_Mic,
            ETIMP018SRMicrophone = (ushort)CTIMPDefine.eCTelco_SR_Mic,
            ETIMP013Dante_Tx = (ushort)CTIMPDefine.eCDante_Tx,
            ETIMP013D20Microphone = (ushort)CTIMPDefine.eCDialog_Mic,
        }

        /// <summary>The endpoint type of a beamforming microphone's global link.</summary>
        private enum EDataTypeEPA : ushort
        {
            DSP_MIC = (ushort)CTIMPDefine.eIURObjBeamforming_Mic,
        }

        /// <summary>The endpoint type under which a box's VoIP settings are numbered.</summary>
        private enum EEPADID : ushort
        {
            EEPADID_PRC = 97,
        }

        /// <summary>The command type, packet type and status of a stack packet.</summary>
        private enum EPACommandTypes : uint
        {
            EPA_CMD_STACK = (uint)ZalviVio.Constants.EPayloadType.STACKCmd,
        }

        private enum EPAPacketTypes : uint
        {
            EPA_PKT_TYPE_CMD_NO_RESP = 1,
        }

        private enum EPAPacketStatus : uint
        {
            EPA_PKT_STAT_STILL_WAITING = 1,
        }

        /// <summary>The columns of a row of the stack table.</summary>
        private enum EPAStKeys
        {
            STACK_BN = 0,
            STACK_PN = 1,
            STACK_PV = 2,
        }

        /// <summary>The columns of a row of the VoIP settings table.</summary>
        private enum EPAVoipKeys
        {
            BN = 0,
            DATA1 = 1,
            DATA2 = 2,
        }

        /// <summary>How a timed event repeats, in the order of its EventType.</summary>
        private enum EScheduledEventType
        {
            ONCE = 0,
            DAILYALL = 1,
            WEEKLY = 2,
            MONTHLY = 3,
        }

        /// <summary>
        /// Pairs a room and divider number with the GPIO endpoint tied to them.
        /// </summary>
        private struct sDivGPIOTable
        {
            public uint RoomNumber;
            public uint DividerNumber;
            public uint GpioEpt;
            public uint GpioSepn;

            public sDivGPIOTable(uint rm, uint dn, uint ept, uint sepn)
            {
                RoomNumber = rm;
                DividerNumber = dn;
                GpioEpt = ept;
                GpioSepn = sepn;
            }
        }

        /// <summary>
        /// A sub-room of a divided room, the configuration file that mixes it and the divider
        /// states under which it is in use.
        /// </summary>
        private struct sRoomDivStateTable
        {
            public uint RoomNumber;
            public string SubRoomName;
            public string MixName;
            public string DividerStates;

            public sRoomDivStateTable(uint rn, string sn, string mn)
            {
                RoomNumber = rn;
                SubRoomName = sn;
                MixName = mn;
                DividerStates = string.Empty;
            }
        }
        #endregion
    }
}
