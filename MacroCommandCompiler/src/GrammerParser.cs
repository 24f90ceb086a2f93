/*
 * Turns a parsed command token tree into at most one protocol command, kept in IRCmd, and reports
 * problems through the processor's error listener. Walk hands the root token to WalkRoot, which
 * dispatches by token mode; command handlers run an Enter check, walk the child token, then run an
 * Exit builder. Location tokens fill _locationStr and _locationData, and key pairs are converted
 * into _propertyNameValue; the Exit builders read this state, so a location must be entered before
 * its properties. The IRCmd setter stores null once any error is recorded, and nothing clears the
 * two dictionaries after construction.
 */
#region using

using Common;
using Common.Converters;
using Common.Helper;
using Common.Interfaces;
using static Common.Utahsystem;
using MacroCommandCompiler;
using MacroCommandCompiler.CommandComponents;
using MacroCommandCompiler.Editors;
using MacroCommandCompiler.Processors;
using MacroCommandCompiler.Properties;
using MacroCommandCompiler.Tokens;
using MacroCommandCompiler.Utils;
using Model;
using Model.Interfaces;
using RmrProtocol_V10;
using Slf;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using ZalviVio;
using RoomRWrappers.Enumerations;
using ELastPriorityMicValue = RoomRWrappers.Enumerations.LastPriorityMicValue;

#endregion using

namespace MacroCommandCompiler
{
    /// <summary>
    /// Holds the state of one walk: the current location key, the resolved locations, the converted
    /// property values, and the filter and routing flags set by the Enter handlers. Everything
    /// else, including the error listener, platform, room model and root token, is read through the
    /// Processor given to the constructor.
    /// </summary>
    internal class GrammerParser
    {
        #region Attributes

        /// <summary>
        /// Culture name for the number conversions and range-limit formatting done here, so a
        /// decimal point in "1.5" or in an error message does not follow the machine's culture.
        /// </summary>
        static readonly string enUS = "en-US";
        /// <summary>
        /// Property name used for the millisecond delay range check on CMacroDelay; the limits
        /// printed in its messages are still read under DELAY.
        /// </summary>
        static readonly string DELAYTIMING = "DelayTime";
        /// <summary>
        /// Property name whose constants (default, min, max, precision) are read for both delay
        /// commands, and the name range-checked for the seconds delay.
        /// </summary>
        static readonly string DELAY = "Delay";

        /// <summary>
        /// Converted property values keyed by the name as written in the command. Builders iterate
        /// every entry, and those that keep a single field end up with whichever entry comes last.
        /// </summary>
        Dictionary<string, ValueData> _propertyNameValue;
        /// <summary>
        /// Resolved locations keyed by the location string. Only lookups with HasLocation are
        /// added, and the first entry for a key is kept even when the same key is entered again.
        /// </summary>
        Dictionary<string, LocationData> _locationData;

        /// <summary>
        /// Key into _locationData for the location entered last. A route id enters both endpoints,
        /// so it ends on the destination; a failed lookup resets it to empty.
        /// </summary>
        string _locationStr = string.Empty;

        /// <summary>
        /// True only between EnterSetroute_stmt and the next EnterCommand_stmt; while set, an
        /// enum-valued key pair is converted as the crosspoint Mute property instead of a property
        /// of the location.
        /// </summary>
        bool _isRoutingCommand;
        /// <summary>
        /// Filter type of a set-filter command. ValueFromPropertyValueContext reads it to pick the
        /// filter command class, and GetEnumerationValueFromPropertyName reads it to decide how
        /// Slope and FilterSubType text is mapped.
        /// </summary>
        FilterTypes _filterType;

        /// <summary>
        /// Built from the editor in use; PropertyCanBeUsed asks it whether a property may be
        /// written.
        /// </summary>
        private IPropertyPermissionStore _propertyPermissions;

        Processor processor;
        /// <summary>
        /// Backing field of IRCmd; after construction it is only written through the setter.
        /// </summary>
        RmrProtocol_V10.IRCommand _ircommand;
        #endregion

        /// <summary>
        /// Creates the empty dictionaries; the Processor constructor chains here so they exist
        /// before any handler runs.
        /// </summary>
        GrammerParser()
        {
            _ircommand = null;
            _propertyNameValue = new Dictionary<string, ValueData>();
            _locationData = new Dictionary<string, LocationData>();
        }

        /// <summary>
        /// The processor must be non-null: its Editor is read here, and every property of this
        /// class dereferences it.
        /// </summary>
        internal GrammerParser(Processor processor) : this()
        {
            this.processor = processor;
            _propertyPermissions = new PropertyPermissions(processor.Editor); 
        }

        #region Interpreter interface

        #region Properties

        /// <summary>
        /// Reads the shared listener, so an error reported by any earlier handler in the same walk,
        /// or before the walk, counts.
        /// </summary>
        internal bool HasErrors
        {
            get { return processor.ErrorListener.HasErrors; }
        }

        /// <summary>
        /// Returns a copy, so a caller iterating it is not affected by errors reported afterwards.
        /// </summary>
        internal IEnumerable<string> Errors
        {
            get { return new List<string>(processor.ErrorListener.Errors); }
        }

        /// <summary>
        /// Decides which route encoder runs and which run-name lookup ExitRun_stmt uses.
        /// </summary>
        internal UtahPlatforms Platform
        {
            get { return processor.Platform; }
        }

        /// <summary>
        /// Source of the allowed-command list and of the noun capabilities checked by the Enter and
        /// Exit handlers.
        /// </summary>
        internal BasePlatformEditor CmdCaps
        {
            get { return processor.EditorPlatform; }
        }

        internal IRoomResources RoomModel
        {
            get { return processor.RoomModel; }
        }

        internal BaseToken RootCommand
        {
            get { return processor.Root; }
        }

        /// <summary>
        /// Capability lookups use the root's command id even while a child token is handled, so a
        /// child's own id never changes which nouns are checked.
        /// </summary>
        internal TimpCommandId TimpCommand
        {
            get { return processor.Root.CommandId;}
        }

        internal IErrorReporter ErrorReporter
        { 
            get { return processor.ErrorListener; }
        }

        /// <summary>
        /// Decides whether preset loops are checked and whether togglable boolean properties use
        /// the toggle enumerations.
        /// </summary>
        internal CmdEditorSupported Editor {
            get { return processor.Editor; }
        }
        
        /// <summary>
        /// Setting a command after an error has been reported stores null, so every builder must
        /// report its errors before assigning. Example: ExitWaitsec_cmd reports a range error and
        /// then assigns macroDelaySec, and null is stored. An error reported after a successful
        /// assignment leaves that command in place.
        /// </summary>
        protected internal IRCommand IRCmd
        {
            get { return _ircommand; }
            protected set { _ircommand = HasErrors ? null : value; }
        }

        #endregion

        #region Command events

        /// <summary>
        /// Reached from WalkRoot for terminal and unknown token modes. It clears the routing flag
        /// and the command, and when earlier errors exist it adds an "Illegal command" error naming
        /// the token's text.
        /// </summary>
        private void EnterCommand_stmt(BaseToken baseToken)
        {
            MyDebug.WriteLine("IdealCmdGrammerListener", "EnterCommand_stmt", "enter");
            this._isRoutingCommand = false;
            this.IRCmd = null;
            
            if (processor.ErrorListener.HasErrors)
            {
                var erromsg = "Illegal command " + baseToken.CommandString;

                this.ErrorReporter.ReportError(erromsg);
                MyDebug.WriteLine("IdealCmdGrammerListener", "EnterCommand_stmt", "reporting error, " + erromsg);
            }
            MyDebug.WriteLine("IdealCmdGrammerListener", "EnterCommand_stmt", "exit");
        }

        /// <summary>
        /// Like the other Enter checks, only reports an error when the command is not in the
        /// platform's allowed list; the returned bool is ignored and the walk continues. Restart is
        /// checked under the RESET id.
        /// </summary>
        private void EnterRestart_stmt(RestartToken restartToken)
        {
            IsAllowedCommand(TimpCommandId.RESET);
        }


        private void EnterShutdownPrep_stmt(ShutdownPrepToken shutPrepToken)
        {
            IsAllowedCommand(TimpCommandId.SHUTDOWN_PREP);
        }

        private void EnterRun_stmt(RunToken runToken)
        {
            IsAllowedCommand(TimpCommandId.RUN);
        }

        private void EnterQuery_cmd(QueryToken queryToken)
        {
            IsAllowedCommand(TimpCommandId.GET);
        }

        private void EnterSet_statment(SetToken setToken) 
        {
            IsAllowedCommand(TimpCommandId.SET);
        }


        /// <summary>
        /// A missing FILTER capability is reported but the handler carries on. The filter type is
        /// stored before the key pairs are converted, because ValueFromPropertyValueContext needs
        /// it to look properties up on the filter command class; a token without a filter type
        /// stores NONE_FILTER.
        /// </summary>
        private void EnterSetfilter_stmt(ValueToken valueToken)
        {
            if (CmdCaps.GetCommandNounCapabilty(TimpCommand, TimpCmdNouns.FILTER) == null)
            {
                this.ErrorReporter.ReportError("Unsupported command Set filter");
            }

            if (valueToken.HasFilters && valueToken.FilterType != FilterTypes.NONE_FILTER)
            {
                _filterType = valueToken.FilterType;
                return;
            }

            _filterType = FilterTypes.NONE_FILTER;
        }

        private void EnterFactoryrest_stmt(FactoryResetToken factoryResetToken)
        {
            IsAllowedCommand(TimpCommandId.FACTORY_RESET);
        }

        private void EnterWaitsec_cmd(WaitToken waitToken)
        {
            IsAllowedCommand(TimpCommandId.WAIT);
        }

        /// <summary>
        /// Without the MULTILOCATION capability the routing flag stays false, so enum-valued pairs
        /// in the route are then looked up on the location instead of being taken as Mute.
        /// </summary>
        private void EnterSetroute_stmt(RouteToken routeToken)
        {
            if (CmdCaps.GetCommandNounCapabilty(TimpCommand, TimpCmdNouns.MULTILOCATION) == null)
            {
                this.ErrorReporter.ReportError("Unsupported command Set route");
                return;
            }

            _isRoutingCommand = true;
        }

        private void EnterDelete_stmt(DeleteToken deleteToken)
        {
            IsAllowedCommand(TimpCommandId.DELETE);
        }

        private void EnterDisable_stmt(DisableToken disableToken)
        {
            IsAllowedCommand(TimpCommandId.DISABLE);
        }

        private void EnterReset_stmt(ResetToken resetToken)
        {
            IsAllowedCommand(TimpCommandId.RESET);
        }

        private void EnterEnable_stmt(EnableToken enableToken)
        {
            IsAllowedCommand(TimpCommandId.ENABLE);
        }

        void EnterSetrelative_stmt(SetRelativeToken setRelativeToken)
        {
            IsAllowedCommand(TimpCommandId.SETRELATIVE);
        }

        private void EnterRamp_stmt(RampToken rampToken)
        {
            IsAllowedCommand(TimpCommandId.RAMP);
        }
        #endregion
        
        #region Exit  Command events

        /// <summary>
        /// Builds a CMacroDelay from a millisecond wait. The delay is converted with the en-US
        /// culture and checked against the DelayTime range of CMacroDelay; in range it becomes the
        /// command, and out of range or unset only an error is reported and no command is assigned.
        /// </summary>
        void ExitWaitMilliSec_cmd(WaitToken waitToken)
        {

            CultureInfo provider = new CultureInfo(GrammerParser.enUS);
            CMacroDelay macroDelay = new CMacroDelay();
            // The limits shown in messages come from the "Delay" constants read as ushort, while
            // the check itself uses DELAYTIMING.
            RoomrPropertyConst<ushort> delayPropertyConstants = ModelWalker.GetPropertyConstantsFromParent<ushort>(macroDelay.GetType(), GrammerParser.DELAY);
            decimal propertyValue = waitToken.MilliSecondDelay;
            
            if (waitToken.IsDelaySet)
            {
                propertyValue = Convert.ToDecimal(waitToken.MilliSecondDelay, new CultureInfo(GrammerParser.enUS));
                if (RoomrPropertyConverter.IsPropertyInRange<decimal>(propertyValue, typeof(CMacroDelay), GrammerParser.DELAYTIMING))
                {
                    macroDelay.DelayTime = (decimal)propertyValue;
                    IRCmd = macroDelay;
                }
                else {
                    // Limits are printed with Precision digits: with Precision 2 the format string
                    // is "F2", so a Min of 0 prints as "0.00".
                    ErrorReporter.ReportError(Resources.ValueIsOutOfRange, GrammerParser.DELAYTIMING, delayPropertyConstants.Min.ToString(string.Format("F{0}", delayPropertyConstants.Precision), provider), delayPropertyConstants.Max.ToString(string.Format("F{0}", delayPropertyConstants.Precision), provider));
                }
            }
            else
            {
                this.ErrorReporter.ReportError(Resources.MissingPropertyValue, GrammerParser.DELAYTIMING, delayPropertyConstants.Min, delayPropertyConstants.Max);
            }
        }

        /// <summary>
        /// Builds a CMacroDelaySec from a whole-second wait. The text is parsed as a ushort with
        /// the en-US culture; parse failures and out-of-range values report the same range error.
        /// The command is assigned even after such an error, but the setter then stores null. A
        /// whitespace value gives neither a command nor an error, and a null key pair reports a
        /// missing value.
        /// </summary>
        void ExitWaitsec_cmd(WaitToken waitToken)
        {
            CultureInfo provider = new CultureInfo(GrammerParser.enUS);
            CMacroDelaySec macroDelaySec = new CMacroDelaySec();
            RoomrPropertyConst<ushort> delayPropertyConstants = ModelWalker.GetPropertyConstantsFromParent<ushort>(macroDelaySec.GetType(), GrammerParser.DELAY);
            ushort Delay = delayPropertyConstants.Default;
            PropertyKeyPair keypair = waitToken.WaitTimeParam;
            
            if (!IsErrorNode(keypair))
            {
                string value = keypair.Value;

                if (!string.IsNullOrWhiteSpace(value))
                {
                    Delay = delayPropertyConstants.Default;

                    try
                    {
                        // Convert.ToUInt16 throws OverflowException for "70000" or "-1" and
                        // FormatException for "abc"; both are caught below and Delay keeps the
                        // default.
                        Delay = Convert.ToUInt16(value, new CultureInfo(GrammerParser.enUS));
                        if (!RoomrPropertyConverter.IsPropertyInRange<ushort>(Delay, macroDelaySec.GetType(), GrammerParser.DELAY))
                        {
                            this.ErrorReporter.ReportError(Resources.PropertyOutOfRangeError, GrammerParser.DELAY, delayPropertyConstants.Min, delayPropertyConstants.Max);
                        }
                    }
                    catch(OverflowException)
                    {
                        this.ErrorReporter.ReportError(Resources.PropertyOutOfRangeError, GrammerParser.DELAY, delayPropertyConstants.Min, delayPropertyConstants.Max);
                    }
                    catch (FormatException)
                    {
                        this.ErrorReporter.ReportError(Resources.PropertyOutOfRangeError, GrammerParser.DELAY, delayPropertyConstants.Min, delayPropertyConstants.Max);
                    }

                    macroDelaySec.Delay = Delay;
                    IRCmd = macroDelaySec;
                }
            }
            else
            {
                this.ErrorReporter.ReportError(Resources.MissingPropertyValue, GrammerParser.DELAY, delayPropertyConstants.Min, delayPropertyConstants.Max);
            }
        }

        /// <summary>
        /// Resolves the name to a room macro, a preset or an audio configuration. On Telvevan,
        /// the partition-aware lookup is used and preset names are sent as "subroom|name". A token
        /// with a child is handled by the child, so nothing is built here.
        /// </summary>
        private void ExitRun_stmt(RunToken runToken)
        {
            if (runToken.ChildToken != null)
                return;

            string name = runToken.FuncToRun;

            if (!String.IsNullOrWhiteSpace(name))
            {
                if (UtahPlatforms.Telvevan == Platform)
                {
                    Tuple<ERunCmdType, string> executionType = WhichExecutionTypeInPartition(name);

                    // A partition macro ends the handler with no command and no error.
                    if (executionType != null && executionType.Item1 == ERunCmdType.RUN_PARTITION_MACRO) {
                        return;
                    }

                    if (executionType != null)
                    {
                        CRunCommand command = new CRunCommand() { CommandName = name };

                        switch (executionType.Item1)
                        {
                            case ERunCmdType.RUN_PRESET:
                                // Only the designer editor runs the preset loop check; other
                                // editors always get the "subroom|name" form. With subroom "Left"
                                // and preset "Intro" the name sent is "Left|Intro".
                                if(processor.Editor == CmdEditorSupported.ROOMR_DESIGNER)
                                {
                                    if (!CheckPresetLoops(name, processor))
                                    {
                                        command.CommandName = String.Format("{0}|{1}", executionType.Item2, name);
                                    }
                                    else
                                    {
                                        this.ErrorReporter.ReportError("Possible Preset Loop Detected");
                                    }
                                }
                                else
                                {
                                    command.CommandName = String.Format("{0}|{1}", executionType.Item2, name);
                                }
                                break;

                            case ERunCmdType.RUN_ROOM_MACRO:
                            default:

                                // With an active macro the loop check runs first. Macros.First
                                // would throw InvalidOperationException if no macro had this name,
                                // but RUN_ROOM_MACRO is only returned after one was found; it must
                                // also be among the processor's available macros.
                                if(processor.ActiveMacro != null)
                                {
                                    if(CheckMacroLoops(name,processor))
                                    {
                                        this.ErrorReporter.ReportError("Possible Macro Loop Detected");
                                    }
                                    else if (!processor.AvailableMacros.Contains(RoomModel.Macros.First(x => x.Name == name)))
                                    {
                                        this.ErrorReporter.ReportError(Resources.RunMacroNameNotFound);
                                    }
                                    else
                                    {
                                        command.CommandName = name;
                                    }
                                }
                                else
                                {
                                    if (!processor.AvailableMacros.Contains(RoomModel.Macros.First(x => x.Name == name)))
                                    {
                                        this.ErrorReporter.ReportError(Resources.RunMacroNameNotFound);
                                    }
                                    else
                                    {
                                        command.CommandName = name;
                                    }
                                }
                                
                                break;

                        }

                        // CommandType is set after the switch even when an error was reported
                        // inside it; the IRCmd setter then stores null.
                        command.CommandType = (byte)executionType.Item1;

                        this.IRCmd = command;
                        return;
                    }
                    else
                    {
                        this.ErrorReporter.ReportError(Resources.RunMacroNameNotFound, name);
                        return;
                    }
                }
                else
                {
                    // On other platforms the name resolves to -1 when nothing matches. Audio
                    // configurations are only recognised on Telvevan in this path.
                    int executionType = WhichExecutionType(name);
                    
                    // Any non-negative result is an ERunCmdType value cast to int, sent as the
                    // command type byte.
                    if (executionType > -1)
                    {
                        CRunCommand RunCommand = new CRunCommand()
                        {
                            CommandType = (byte)executionType,
                            CommandName = name
                        };

                        this.IRCmd = RunCommand;
                        return;
                    }
                    else
                    {
                        this.ErrorReporter.ReportError(Resources.RunMacroNameNotFound, name);
                        return;
                    }
                }
            }
            else
            {
                this.ErrorReporter.ReportError(Resources.RunMissingMacroName);
            }
        }

        /// <summary>
        /// Builds a manual camera command that recalls a stored location. Without a kernel, a
        /// camera with the token's name, or a token value, no command is built and no error is
        /// reported. The preset number comes from the token value; text that is not an integer
        /// leaves Number at its default.
        /// </summary>
        private void ExitRunCameraPrest_stmt(CameraPresetToken runToken)
        {
            if (processor.Kernel == null)
            {
                return;
            }

            CManualCameraCmd manualCamCmd = new CManualCameraCmd();

            manualCamCmd.CameraControlEnum = (byte)ECameraControl.CAMERACONTROL_LOCATIONRECALL;

            int number = -1;
            if (int.TryParse(runToken.RunCommandType.Value, out number))
            {
                manualCamCmd.Number = (byte)number;
            }

            // Only the first camera whose name matches is used, and its LocationID identifies the
            // target.
            var camera = processor.Kernel.GetAllCameras().Where(cameraprops => cameraprops.Camera.Name == runToken.RunCommandType.Name).FirstOrDefault();

            if(camera == null)
            {
                return;
            }

            manualCamCmd.LocationID = camera.LocationID;

            if(runToken.RunCommandType.Value == null)
            {
                return;
            }

            IRCmd = manualCamCmd;
        }




        /// <summary>
        /// Builds a graph from each available macro's name to the macro names its run commands
        /// call; a repeated name keeps the first macro's entry. Returns true when
        /// DirectedGraph.IsAcyclic reports false for the caller and target names.
        /// </summary>
        private bool CheckMacroLoops(string name, Processor processor)
        {
            Dictionary<string, IEnumerable<string>> macroGraph = new Dictionary<string, IEnumerable<string>>();
            foreach (Macro macro in processor.AvailableMacros)
            {
                if (!macroGraph.ContainsKey(macro.Name))
                {
                    macroGraph.Add(macro.Name, macro.GetRunMacroCommands());
                }
            }
            return !DirectedGraph.IsAcyclic(macroGraph, processor.CallerName, name);
        }

        /// <summary>
        /// The graph holds one node, the caller's name, with an edge to itself; the result is the
        /// negation of DirectedGraph.IsAcyclic over it for the caller and target names.
        /// </summary>
        private bool CheckPresetLoops(string name, Processor processor)
        {
            Dictionary<string, IEnumerable<string>> presetGraph = new Dictionary<string, IEnumerable<string>>();

            presetGraph.Add(processor.CallerName, new List<string>() { processor.CallerName });

            return !DirectedGraph.IsAcyclic(presetGraph, processor.CallerName, name);
        }

        private void ExitFactoryrest_stmt(FactoryResetToken factoryResetToken)
        {
            IRCmd = new CSystemDefault();
        }
        
        /// <summary>
        /// Restart and reset both produce a CSystemReset; factory reset and shutdown-prep build
        /// their own command types.
        /// </summary>
        private void ExitRestart_stmt(RestartToken restartToken)
        {
            IRCmd = new CSystemReset();
        }

        private void ExitReset_stmt(ResetToken resetToken)
        {
            IRCmd = new CSystemReset();
        }

        private void ExitShutdownPrep_stmt(ShutdownPrepToken resetToken)
        {
            IRCmd = new CSystemShutdownPrep();
        }

        /// <summary>
        /// Builds a CGetValue for the entered location. A missing capability is reported and
        /// building is skipped; an empty location builds nothing and reports nothing; a location
        /// not in _locationData reports a missing target. When the capability allows groups, a
        /// group location adds its id and type, otherwise a group location is reported.
        /// </summary>
        private void ExitQuery_cmd(QueryToken queryToken)
        {
            ICommandCapability nounCap = CmdCaps.GetCommandNounCapabilty(TimpCommand, TimpCmdNouns.LOCATION);
            
            if (nounCap == null)
            {
                this.ErrorReporter.ReportError("Unsupported command Get location");
            }

            var  locationStr = _locationStr;

            if (!string.IsNullOrWhiteSpace(locationStr) && nounCap != null)
            {
                CGetValue getvalue = new CGetValue();
                // HasLocation is checked here too, though EnterLocation only stores entries that
                // have it.
                if (_locationData.ContainsKey(locationStr) && _locationData[locationStr].HasLocation)
                {
                    LocationData locData = _locationData[locationStr];
                    // A capability without group support reports an error only when the location
                    // is a group.
                    if (nounCap.GroupsInSrcLocation)
                    {
                        if (locData.GroupData != null)
                        {
                            getvalue.GroupID = locData.GroupData.GroupId;
                            getvalue.GroupType = (uint)locData.GroupData.GroupType;
                        }
                    }
                    else if (LocationContainsGroup(locData))
                    {
                        this.ErrorReporter.ReportError(Resources.CommandDoesNotSupportGroupInSource, EnumDescription.GetDescription(TimpCommandId.QUERY));
                    }

                    getvalue.LocationID = locData.LocationId;
                }
                else
                {
                    this.ErrorReporter.ReportError(Resources.MissingSourceTarget);
                    IRCmd = null;
                    return;
                }

                // Each entry overwrites the same two fields, so with several properties the last
                // entry is queried; with none, PropertyID keeps its default.
                foreach (var prop in _propertyNameValue)
                {
                    getvalue.PropertyID = prop.Value.PropertyId;
                    getvalue.PropertyTypeID = (byte)prop.Value.PropertyTypeID;
                }

                IRCmd = getvalue;
            }
            
        }

        /// <summary>
        /// Only logs whether a command was built; the set command comes from the property and
        /// filter handlers reached while walking the child.
        /// </summary>
        private void ExitSet_statment(SetToken setToken) 
        {
            MyDebug.WriteLine("GrammerParser", "ExitSet_statement", string.Format("The command is NULL? {0}", IRCmd == null));
        }
        
        /// <summary>
        /// Builds a CSetValue from the entered location and the converted properties, and needs at
        /// least one key pair on the token. A location absent from _locationData ends the handler
        /// silently. A missing LOCATION capability is reported but building continues, with
        /// read-only properties then refused. Each property overwrites the same fields, so the last
        /// entry wins.
        /// </summary>
        private void ExitSetvaluefilter_stmt(BaseToken baseToken)
        {
            if (baseToken != null && baseToken.PropertyKeys.Count > 0)
            {
                MyDebug.WriteLine("GrammerParser", "ExitSetvaluefilter_stmt", "Creating RoomR SetValue command");
                CSetValue setvalue = new CSetValue();
                ICommandCapability nounCap = CmdCaps.GetCommandNounCapabilty(TimpCommand, TimpCmdNouns.LOCATION);
                
                var locationStr = _locationStr;

                if (_locationData.ContainsKey(locationStr) && _locationData[locationStr].HasLocation)
                {
                    LocationData locData = _locationData[locationStr];
                    if (nounCap == null)
                    {
                        this.ErrorReporter.ReportError("Unsupported command set location");
                    }
                    if (LocationContainsGroup(locData))
                    {
                        if (nounCap != null && nounCap.GroupsInSrcLocation)
                        {
                            if (locData.GroupData != null)
                            {
                                setvalue.GroupID = locData.GroupData.GroupId;
                                setvalue.GroupType = (uint)locData.GroupData.GroupType;
                                setvalue.GroupName = locData.GroupData.GroupName;
                            }
                        }
                        else
                        {
                            this.ErrorReporter.ReportError(Resources.CommandDoesNotSupportGroupInSource, EnumDescription.GetDescription(TimpCommandId.SET));
                        }
                    }
                    // LocationID is set whether or not a group was accepted; a refusal has already
                    // been reported, so the setter stores null.
                    setvalue.LocationID = locData.LocationId;
                }
                else
                {
                    return;
                }

               
                foreach (var prop in _propertyNameValue)
                {
                    // A null value or a property the permission store refuses ends the handler
                    // without a command, and this handler reports nothing for it.
                    if (prop.Value.Value != null && PropertyCanBeUsed(prop.Value.PropertyId, nounCap?.AllowReadOnlyProperties ?? false))
                    {
                        var text = "Adding property " + prop.Key + " with value ";
                        for (var i = 0; i < prop.Value.Value.Length; i++)
                        {
                            text += string.Format("{0}", prop.Value.Value[i]);
                        }

                        MyDebug.WriteLine("GrammerParser", "ExitSetvaluefilter_stmt", text);
                        
                        setvalue.PropertyID = prop.Value.PropertyId;
                        setvalue.PropertyTypeID = (byte)prop.Value.PropertyTypeID;
                        setvalue.ValueArrayLength = (uint)prop.Value.Value.Length;
                        setvalue.ValueArray = prop.Value.Value;
                    }
                    else
                    {
                        return;
                    }
                }
                IRCmd = setvalue;
            }
        }

        /// <summary>
        /// Asks the permission store at ReadOnly level when the capability allows read-only
        /// properties, and at ReadWrite otherwise.
        /// </summary>
        private bool PropertyCanBeUsed(uint propertyId, bool allowReadOnly)
        {
            return _propertyPermissions.IsPropertyAllowed(propertyId, allowReadOnly ? BasicPermissions.ReadOnly : BasicPermissions.ReadWrite);
        }

        /// <summary>
        /// Builds a CSetRelativeValue. Location handling matches the set builder except that an
        /// unknown location reports a missing target. Only property id 2 is accepted; any other
        /// valued property is reported, and entries with a null value are skipped. The command is
        /// assigned last, so any error reported here leaves null.
        /// </summary>
        private void ExitSetrelative_stmt(SetRelativeToken setRelativeToken)
        {
            if (setRelativeToken.PropertyKeys.Count > 0)
            {
                CSetRelativeValue setRelativevalue = new CSetRelativeValue();
                var locationStr = _locationStr;

                if (_locationData.ContainsKey(locationStr) && _locationData[locationStr].HasLocation)
                {
                    LocationData locData = _locationData[locationStr];

                    ICommandCapability nounCap = CmdCaps.GetCommandNounCapabilty(TimpCommand, TimpCmdNouns.LOCATION);
                    if (nounCap == null)
                    {
                        this.ErrorReporter.ReportError("Unsupported command setrelative location");
                    }
                    if (LocationContainsGroup(locData))
                    {
                        if (nounCap != null && nounCap.GroupsInSrcLocation)
                        {
                            if (locData.GroupData != null)
                            {
                                setRelativevalue.GroupID = locData.GroupData.GroupId;
                                setRelativevalue.GroupType = (uint)locData.GroupData.GroupType;
                                setRelativevalue.GroupName = locData.GroupData.GroupName;
                            }
                        }
                        else
                        {
                            this.ErrorReporter.ReportError(Resources.CommandDoesNotSupportGroupInSource, EnumDescription.GetDescription(TimpCommandId.SET));
                        }
                    }
                    setRelativevalue.LocationID = locData.LocationId;
                }
                else
                {
                    this.ErrorReporter.ReportError(Resources.MissingSourceTarget);
                    IRCmd = null;
                    return;
                }

                foreach (var prop in _propertyNameValue)
                {
                    if (prop.Value.Value != null)
                    {
                        if(prop.Value.PropertyId == 2u)
                        {
                            setRelativevalue.PropertyID = prop.Value.PropertyId;
                            setRelativevalue.PropertyTypeID = (byte)prop.Value.PropertyTypeID;
                            setRelativevalue.ValueArrayLength = (uint)prop.Value.Value.Length;
                            setRelativevalue.ValueArray = prop.Value.Value;
                        }
                        else
                        {
                            this.ErrorReporter.ReportError("Unsupported property for setrelative command.");
                        }
                    }
                }

                IRCmd = setRelativevalue;
            }
        }
        
        /// <summary>
        /// Builds a CMatrixCmd route. The source is resolved first, then the destination, which
        /// must differ from the source and must not be in the source's exclusion list. Unknown or
        /// blank names report an error and end the handler. Both ends are needed before the
        /// platform's encoder runs, and a null encoder result clears the command.
        /// </summary>
        private void ExitSetroute_stmt(RouteToken routeToken)
        {
            var nounCap = (this.CmdCaps.GetCommandNounCapabilty(this.TimpCommand, TimpCmdNouns.MULTILOCATION) as MultiLocationCapability);
            if (nounCap == null)
            {
                this.ErrorReporter.ReportError("Unsupported command set route location");
            }
            
            CultureInfo provider = new CultureInfo(GrammerParser.enUS);
            bool hasInput = false;
            bool hasOutput = false;
            // Groups are accepted as the source only when the MULTILOCATION capability allows
            // them; the destination flag is read separately.
            bool flag = (nounCap != null && nounCap.GroupsInSrcLocation);
            var groupsInDestLocation = nounCap != null && nounCap.GroupsInDestLocation;
            CMatrixCmd matrixCmd = new CMatrixCmd();
            CCrosspoint crossPoint = new CCrosspoint();
            
            IdPairs source = routeToken.RouteId?.SourceId;
            // Holds the source name for the destination checks; it stays empty when the route has
            // no source, and then no encoder runs because hasInput stays false.
            string name = String.Empty;

            if (!IsErrorNode(source))
            {
                name = source.Name;
                if (ModelWalker.FindSymbol(RoomModel, name, null))
                {
                    // SetCrossPointProperties returns a tuple on every path, so this is true
                    // whenever the symbol was found; its own errors reach IRCmd through the
                    // setter.
                    if (this.SetCrossPointProperties(name, matrixCmd, crossPoint, flag, true) != null)
                    {
                        hasInput = true;
                    }
                }
                else if (!string.IsNullOrWhiteSpace(name))
                {
                    this.ErrorReporter.ReportError(Resources.InvalidSourceTargetForCommand, name);
                    this.IRCmd = null;
                    return;
                }
                else
                {
                    this.ErrorReporter.ReportError(Resources.MissingSourceTarget);
                    this.IRCmd = null;
                    return;
                }
            }

            IdPairs destination = routeToken.RouteId?.DestinationId;
            
            if (!IsErrorNode(destination))
            {
                string destinationName = destination.Name;

                // Routing a name to itself is refused, for example source and destination both
                // "Mic1".
                if (name == destinationName)
                {
                    this.ErrorReporter.ReportError(Resources.InvalidSourceTargetForCommand, destinationName);
                }
                else if (IsInSourceGroup(name, destinationName))
                {
                    this.ErrorReporter.ReportError(Resources.InvalidSourceTargetForCommand, destinationName);
                }
                else if (ModelWalker.FindSymbol(RoomModel, destinationName, null))
                {
                    if (this.SetCrossPointProperties(destinationName, matrixCmd, crossPoint, groupsInDestLocation, false) != null)
                    {
                        hasOutput = true;
                    }
                }
                else if (!string.IsNullOrWhiteSpace(destinationName))
                {
                    this.ErrorReporter.ReportError(Resources.InvalidSourceTargetForCommand, destinationName);
                    this.IRCmd = null;
                    return;
                }
                else
                {
                    this.ErrorReporter.ReportError(Resources.MissingDestinationTarget);
                    this.IRCmd = null;
                    return;
                }
            }
            // Without both ends the handler returns silently, keeping whatever IRCmd holds.
            if (!hasInput || !hasOutput)
            {
                return;
            }

            IRCommand matrixRout = null;

            // Telvevan, RmSeries4Amp and Legacy share one encoder. RmSeriesV2Amp uses the other,
            // and any other platform is refused.
            if ((UtahPlatforms.Telvevan == this.Platform) || (UtahPlatforms.RmSeries4Amp == this.Platform) || (UtahPlatforms.Legacy == this.Platform))
            {
                matrixRout = this.TelvevanMatrixEncode(routeToken, matrixCmd, crossPoint);
            }
            else if (UtahPlatforms.RmSeriesV2Amp == this.Platform)
            {
                matrixRout = this.GreenRiverMatrixEncode(routeToken, matrixCmd, crossPoint);
            }
            else
            {
                // Any other platform reports an unknown command and leaves matrixRout null, so the
                // command is cleared below.
                this.ErrorReporter.ReportError(Resources.UnknownCommand);
            }
            
            if (matrixRout != null)
            {
                this.IRCmd = matrixRout;
                return;
            }
            this.IRCmd = null;

        }

        /// <summary>
        /// Asks ModelWalker for the source's exclusion list with the given component type mask and
        /// logical-component resource type, and returns whether the destination name is in it.
        /// </summary>
        private bool IsInSourceGroup(string source, string target)
        {
            var sourceExclusion = ModelWalker.GenerateExclusionList(RoomModel, source, (ELogicalComponentType)4160815103L, EModelResourceType.LOGICAL_COMPONENT, ESystemPoolResourceType.ANY_POOL_SYSTEM_RESOURCE_TYPE, false);

            return sourceExclusion.Contains(target);
        }










        /// <summary>
        /// For RmSeriesV2Amp. The route's source type is taken from the input group when a group id
        /// is set, otherwise from the input channel, and it limits the allowed crosspoint types.
        /// Key pairs are read in order. Crosspoint-type names set the type, numeric pairs set
        /// Attenuation, and others set Mute from the collected properties. A later pair of the same
        /// kind overwrites UseAttenuation or UseMute. Unlike the Telvevan encoder, the command is
        /// returned even without a crosspoint type or with errors.
        /// </summary>
        private IRCommand GreenRiverMatrixEncode(RouteToken routeToken, CMatrixCmd route, CCrosspoint crossPoint)
        {
            CultureInfo provider = new CultureInfo(GrammerParser.enUS);

            var source = ERoutableType.NO_ROUTABLE_TYPE;

            if (route.InputGroupID != 0)
            {
                source = (ERoutableType)route.InputGroupType;
            }
            else
            {
                source = (ERoutableType)crossPoint.InputRoutableType;
            }

            var keyPairs = routeToken.PropertyKeys;

            for (int index = 0; index < keyPairs.Count(); ++index)
            {
                if (GetCrossPointTypeNode(keyPairs[index].Name) != null)
                {
                    CaptureRoutetype(keyPairs[index], crossPoint, source);
                }
                else if (keyPairs[index].ContainsNumeric)
                {
                    route.UseAttenuation = CaptureAttenuationGR(keyPairs[index], crossPoint);
                }
                else if (keyPairs[index] != null)
                {
                    route.UseMute = CaptureRoutePropertyKeyPair(keyPairs[index], crossPoint);
                }
            }

            route.Crosspoint = crossPoint;
            route.Query = false;

            return route;
        }

        /// <summary>
        /// Ignores the key pair's contents and scans every collected property. Valued entries with
        /// id 197 set Mute from their first byte; any other valued entry is reported as unknown for
        /// the command. Returns true when at least one Mute value was set.
        /// </summary>
        private bool CaptureRoutePropertyKeyPair(PropertyKeyPair keyPair, CCrosspoint crossPoint)
        {
            bool propertyTypeNode = false;

            if (_propertyNameValue.Count() > 0)
            {
                foreach (var key in _propertyNameValue)
                {
                    var propValue = key.Value;

                    if (propValue.Value != null)
                    {
                        if (propValue.PropertyId == 197u)
                        {
                            crossPoint.Mute = propValue.Value[0];
                            propertyTypeNode = true;
                        }
                        else
                        {
                            ErrorReporter.ReportError(Resources.UnknownPropertyForCommand, propValue.PropertyId);
                        }
                    }
                }
            }

            return propertyTypeNode;
        }



        /// <summary>
        /// Resolves the name through GetCrossPointTypeNode and then to a CrosspointType value. The
        /// type is stored only when the platform allows it for the source's routable type;
        /// otherwise an invalid type is reported. Returns true only when the type was stored.
        /// </summary>
        private bool CaptureRoutetype(PropertyKeyPair keyPair, CCrosspoint crossPoint, ERoutableType srcRoutableType)
        {
            var crossPointType = this.GetCrossPointTypeNode(keyPair.Name);
            
            if (!IsErrorNode(crossPointType))
            {
                var crosspointValue = EnumDescription.ValueOf<CrosspointType>(crossPointType);

                if(PlatformEditorCmdCapability.GetAllowCrosspointTypes(this.Platform, (RoutableType)srcRoutableType).Contains(crosspointValue))
                {
                    crossPoint.CrosspointType = (ushort)crosspointValue;
                    return true;
                }
                else
                {
                    this.ErrorReporter.ReportError(Resources.InvalidCrossPointType);
                }
            }
            else
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// Float values are taken before integer values. Either is converted to decimal with the
        /// en-US culture and must fall within the crosspoint's Attenuation range; in range it is
        /// stored and true returned. Out of range reports the limits with Precision digits, for
        /// example "F1" printing a Min of -60 as "-60.0". A pair that is neither returns false
        /// without an error.
        /// </summary>
        private bool CaptureAttenuationGR(PropertyKeyPair keyPair, CCrosspoint crossPoint)
        {
            CultureInfo provider = new CultureInfo(GrammerParser.enUS);

            if (keyPair.IsFloatValue)
            {
                decimal result = Convert.ToDecimal(keyPair.FloatValue, new CultureInfo("en-US"));

                if (RoomrPropertyConverter.IsPropertyInRange<decimal>(result, crossPoint.GetType(), "Attenuation"))
                {
                    crossPoint.Attenuation = result;
                    return true;
                }
                else
                {
                    var crossPointProps = ModelWalker.GetPropertyConstantsFromParent<decimal>(crossPoint.GetType(), "Attenuation");
                    this.ErrorReporter.ReportError(Resources.ValueIsOutOfRange, "Attenuation", crossPointProps.Min.ToString(string.Format("F{0}", crossPointProps.Precision), provider), crossPointProps.Max.ToString(string.Format("F{0}", crossPointProps.Precision), provider));
                }
            }
            else if (keyPair.IsIntValue)
            {
                decimal result = Convert.ToDecimal(keyPair.IntValue, provider);

                if (RoomrPropertyConverter.IsPropertyInRange<decimal>(result, crossPoint.GetType(), "Attenuation"))
                {
                    crossPoint.Attenuation = result;
                    return true;
                }
                else
                {
                    var crossPointProps = ModelWalker.GetPropertyConstantsFromParent<decimal>(crossPoint.GetType(), "Attenuation");
                    this.ErrorReporter.ReportError(Resources.ValueIsOutOfRange, "Attenuation", crossPointProps.Min.ToString(string.Format("F{0}", crossPointProps.Precision), provider), crossPointProps.Max.ToString(string.Format("F{0}", crossPointProps.Precision), provider));
                }
            }

            return false;
        }

        /// <summary>
        /// Uses the same range-checked capture as the RmSeriesV2Amp encoder.
        /// </summary>
        private bool CaptureAttenuationTimp(PropertyKeyPair keyPair, CCrosspoint crossPoint, CMatrixCmd matrixCmd)
        {
            return CaptureAttenuationGR(keyPair, crossPoint);
        }

        /// <summary>
        /// Encoder for Telvevan, RmSeries4Amp and Legacy. Pairs are handled as in the other
        /// encoder, but UseAttenuation and UseMute start false, and the route is returned only when
        /// a crosspoint-type pair was seen and no error exists, else null. typeFound is set even
        /// when the type is refused, but a refusal reports an error, so null still results.
        /// </summary>
        private IRCommand TelvevanMatrixEncode(RouteToken routeToken, CMatrixCmd route, CCrosspoint crossPoint)
        {
            bool typeFound = false;
            ERoutableType source = ERoutableType.NO_ROUTABLE_TYPE;

            if (route.InputGroupID != 0)
            {
                source = (ERoutableType)route.InputGroupType;
            }
            else
            {
                source = (ERoutableType)crossPoint.InputRoutableType;
            }

            route.UseAttenuation = false;
            route.UseMute = false;

            var keyPairs = routeToken.PropertyKeys;
            for (int index = 0; index < keyPairs.Count(); ++index)
            {
                if (GetCrossPointTypeNode(keyPairs[index].Name) != null)
                {
                    CaptureRoutetype(keyPairs[index], crossPoint, source);
                    typeFound = true;
                }
                else if (keyPairs[index].ContainsNumeric)
                {
                    route.UseAttenuation = CaptureAttenuationTimp(keyPairs[index], crossPoint, route);
                }
                else if (keyPairs[index] != null)
                {
                    route.UseMute = CaptureRoutePropertyKeyPair(keyPairs[index], crossPoint);
                }
            }

            if (!ErrorReporter.HasErrors && typeFound)
            {
                route.Crosspoint = crossPoint;
                route.Query = false;
                return route;
            }

            return null;
        }

        /// <summary>
        /// Writes one end of a route. A component group fills the route's input or output group
        /// fields, chosen by modifyInput, but only when groups are allowed; otherwise the group is
        /// reported. A plain routable fills the crosspoint's input or output channel id and type.
        /// Every path returns a tuple of the same two objects, so a non-null result does not mean
        /// success; failures go through the reporter.
        /// </summary>
        private Tuple<CMatrixCmd, CCrosspoint> SetCrossPointProperties(string target, CMatrixCmd route, CCrosspoint crossPoint, bool GroupsInSrcLocation,bool modifyInput)
        {
            if (ModelWalker.FindSymbol(this.RoomModel, target, null))
            {
                IRoutable resourceRoutableType = ModelWalker.GetResourceRoutableType(this.RoomModel, target);

                ComponentGroup componentGroup = resourceRoutableType as ComponentGroup;

                if (componentGroup != null)
                {
                    if (GroupsInSrcLocation)
                    {
                        if (modifyInput)
                        {
                            route.InputGroupName = componentGroup.Name;
                            route.InputGroupID = componentGroup.ID;
                            route.InputGroupType = (uint)componentGroup.RoutableType;
                        }
                        else
                        {
                            route.OutputGroupName = componentGroup.Name;
                            route.OutputGroupID = componentGroup.ID;
                            route.OutputGroupType = (uint)componentGroup.RoutableType;
                        }
                        return new Tuple<CMatrixCmd, CCrosspoint>(route, crossPoint);
                    }

                    this.ErrorReporter.ReportError(Resources.CommandDoesNotSupportGroupInDestination, EnumDescription.GetDescription(TimpCommand));
                }
                else
                {
                    if (resourceRoutableType != null)
                    {
                        if(modifyInput)
                        {
                            crossPoint.InputChannelID = resourceRoutableType.ID;
                            crossPoint.InputRoutableType = (uint)resourceRoutableType.RoutableType;
                            
                            return new Tuple<CMatrixCmd, CCrosspoint>(route, crossPoint);
                        }

                        crossPoint.OutputChannelID = resourceRoutableType.ID;
                        crossPoint.OutputRoutableType = (uint)resourceRoutableType.RoutableType;

                        return new Tuple<CMatrixCmd, CCrosspoint>(route, crossPoint);
                    }

                    if (modifyInput)
                    {
                        ErrorReporter.ReportError(Resources.CouldNotFindInputNamed, target);
                    }
                    else
                    {
                        ErrorReporter.ReportError(Resources.CouldNotFindOutputNamed, target);
                    }
                }
            }
            else if (!string.IsNullOrWhiteSpace(target))
            {
                if (modifyInput)
                {
                    this.ErrorReporter.ReportError(Resources.InvalidSourceTargetForCommand, target);
                }
                else
                {
                    this.ErrorReporter.ReportError(Resources.InvalidSourceTargetForCommand, target);
                }
            }
            else if (modifyInput)
            {
                this.ErrorReporter.ReportError(Resources.MissingSourceTarget);
            }
            else
            {
                this.ErrorReporter.ReportError(Resources.MissingSourceTarget);
            }

            return new Tuple<CMatrixCmd, CCrosspoint>(route, crossPoint);
        }

        /// <summary>
        /// Builds a CMatrixCmd that removes a route, with crosspoint type 6 and UseAttenuation true
        /// set before the ends are resolved. Source and destination are read from the child
        /// RouteToken only when their set flags are true; a child that is not a RouteToken gives no
        /// ends and a null command. Unknown or blank names report an error and return.
        /// </summary>
        private void ExitDelete_stmt(DeleteToken deleteToken)
        {
            var caps = CmdCaps.GetCommandNounCapabilty(TimpCommand, TimpCmdNouns.MULTILOCATION);

            var multiLocationCapability = (caps as MultiLocationCapability);
            if (multiLocationCapability == null)
            {
                this.ErrorReporter.ReportError("Unsupported command delete route location");
            }
            
            CultureInfo provider = new CultureInfo(GrammerParser.enUS);
            bool hasInput = false;
            bool hasOutput = false;
            bool flag = (multiLocationCapability?.GroupsInSrcLocation ?? false);
            bool groupsInDestLocation = (multiLocationCapability?.GroupsInDestLocation ?? false);
            
            CMatrixCmd matrixCmd = new CMatrixCmd();

            CCrosspoint crossPoint = new CCrosspoint
            {
                CrosspointType = (ushort)6
            };

            matrixCmd.UseAttenuation = true;

            RouteToken routeToken = deleteToken.ChildToken as RouteToken;

            // The null test comes first so RouteId is not read from a missing token.
            if (!IsErrorNode(routeToken) && routeToken.RouteId.IsSourceSet)
            {
                var sourceName = routeToken.RouteId.SourceId.Name;

                if (ModelWalker.FindSymbol(RoomModel, sourceName, null))
                {
                    if (SetCrossPointProperties(sourceName, matrixCmd, crossPoint, flag, true) != null)
                    {
                        hasInput = true;
                    }
                }
                else if (!string.IsNullOrWhiteSpace(sourceName))
                {
                    this.ErrorReporter.ReportError(Resources.InvalidSourceTargetForCommand, sourceName);
                    this.IRCmd = null;
                    return;
                }
                else
                {
                    this.ErrorReporter.ReportError(Resources.MissingSourceTarget);
                    this.IRCmd = null;
                    return;
                }
            }

            if (!IsErrorNode(routeToken) && routeToken.RouteId.IsDestinationSet)
            {
                var targetName = routeToken.RouteId.DestinationId.Name;

                if (ModelWalker.FindSymbol(RoomModel, targetName, null))
                {
                    if (SetCrossPointProperties(targetName, matrixCmd, crossPoint, groupsInDestLocation, false) != null)
                    {
                        hasOutput = true;
                    }
                }
                else if (!string.IsNullOrWhiteSpace(targetName))
                {
                    this.ErrorReporter.ReportError(Resources.InvalidSourceTargetForCommand, targetName);
                    this.IRCmd = null;
                    return;
                }
                else
                {
                    this.ErrorReporter.ReportError(Resources.MissingDestinationTarget);
                    this.IRCmd = null;
                    return;
                }
            }

            // Both ends are required; otherwise the command is cleared.
            if (hasInput && hasOutput)
            {
                matrixCmd.Crosspoint = crossPoint;
                matrixCmd.Query = false;
                IRCmd = matrixCmd;
            }
            else
            {
                IRCmd = null;
            }
        }
        
        /// <summary>
        /// Builds a CMatrixCmd for a disabled route, with Mute 1, crosspoint type 0 and no
        /// attenuation. It runs only when the child is a RouteToken; any other child leaves the
        /// command untouched and reports nothing. The ends are resolved as in the route builder but
        /// without the same-name and source-group checks.
        /// </summary>
        private void ExitDisable_stmt(DisableToken disableToken)
        {
            if (disableToken != null && disableToken.ChildToken is RouteToken)
            {
                var btwn_nouns = CmdCaps.GetCommandNounCapabilty(TimpCommand, TimpCmdNouns.MULTILOCATION);
                var maybeMultiLocation = btwn_nouns as MultiLocationCapability;

                if (maybeMultiLocation == null)
                {
                    this.ErrorReporter.ReportError("Unsupported command disable route location");
                }
                
                CultureInfo provider = new CultureInfo(GrammerParser.enUS);
                bool hasInput = false;
                bool hasOutput = false;
                bool flag = (maybeMultiLocation != null && maybeMultiLocation.GroupsInSrcLocation);
                bool groupsInDestLocation = maybeMultiLocation != null && maybeMultiLocation.GroupsInDestLocation;
                
                CMatrixCmd matrixCmd = new CMatrixCmd();
                CCrosspoint crossPoint = new CCrosspoint();
                
                matrixCmd.UseAttenuation = false;
                crossPoint.Mute = 1;
                crossPoint.CrosspointType = 0;

                RouteToken routeToken = disableToken.ChildToken as RouteToken;
                
                IdPairs source = routeToken.RouteId.SourceId;
                if (!IsErrorNode(source))
                {
                    var name = source.Name;
                    if (ModelWalker.FindSymbol(RoomModel, name, null))
                    {
                        if (this.SetCrossPointProperties(name, matrixCmd, crossPoint, flag,true) != null)
                        {
                            hasInput = true;
                        }
                    }
                    else if (!string.IsNullOrWhiteSpace(name))
                    {
                        this.ErrorReporter.ReportError(Resources.InvalidSourceTargetForCommand, name);
                        this.IRCmd = null;
                        return;
                    }
                    else
                    {
                        this.ErrorReporter.ReportError(Resources.MissingSourceTarget);
                        this.IRCmd = null;
                        return;
                    }
                }


                IdPairs destination = routeToken.RouteId.DestinationId;
                if (!IsErrorNode(destination))
                {

                    string destinationName = destination.Name;
                    

                    if (ModelWalker.FindSymbol(RoomModel, destinationName, null))
                    {
                        if (this.SetCrossPointProperties(destinationName, matrixCmd, crossPoint, groupsInDestLocation, false) != null)
                        {
                            hasOutput = true;
                        }
                    }
                    else if (!string.IsNullOrWhiteSpace(destinationName))
                    {
                        this.ErrorReporter.ReportError(Resources.InvalidSourceTargetForCommand, destinationName);
                        this.IRCmd = null;
                        return;
                    }
                    else
                    {
                        this.ErrorReporter.ReportError(Resources.MissingDestinationTarget);
                        this.IRCmd = null;
                        return;
                    }
                }

                if (hasInput && hasOutput)
                {
                    matrixCmd.Crosspoint = crossPoint;
                    matrixCmd.Query = false;
                    IRCmd = matrixCmd;
                }
                else
                {
                    IRCmd = null;
                }
            }
        }
        
        /// <summary>
        /// Same flow as the disable builder, except the crosspoint type is 1 and Mute keeps its
        /// default.
        /// </summary>
        private void ExitEnable_stmt(EnableToken enableToken)
        {
            if (enableToken != null && enableToken.ChildToken is RouteToken)
            {
                var btwn_nouns = CmdCaps.GetCommandNounCapabilty(TimpCommand, TimpCmdNouns.MULTILOCATION);
                var maybeMultiLocation = btwn_nouns as MultiLocationCapability;

                if (maybeMultiLocation == null)
                {
                    this.ErrorReporter.ReportError("Unsupported command enable route location");
                }
                
                CultureInfo provider = new CultureInfo(GrammerParser.enUS);
                bool hasInput = false;
                bool hasOutput = false;
                bool flag = (maybeMultiLocation != null && maybeMultiLocation.GroupsInSrcLocation);
                bool groupsInDestLocation = maybeMultiLocation != null && maybeMultiLocation.GroupsInDestLocation;
                
                CMatrixCmd matrixCmd = new CMatrixCmd();
                CCrosspoint crossPoint = new CCrosspoint();
                
                matrixCmd.UseAttenuation = false;
                crossPoint.CrosspointType = 1;

                RouteToken routeToken = enableToken.ChildToken as RouteToken;
                
                IdPairs source = routeToken.RouteId.SourceId;
                if (!IsErrorNode(source))
                {
                    var name = source.Name;
                    
                    if (ModelWalker.FindSymbol(RoomModel, name, null))
                    {
                        if (this.SetCrossPointProperties(name, matrixCmd, crossPoint, flag, true) != null)
                        {
                            hasInput = true;
                        }
                    }
                    else if (!string.IsNullOrWhiteSpace(name))
                    {
                        this.ErrorReporter.ReportError(Resources.InvalidSourceTargetForCommand, name);
                        this.IRCmd = null;
                        return;
                    }
                    else
                    {
                        this.ErrorReporter.ReportError(Resources.MissingSourceTarget);
                        this.IRCmd = null;
                        return;
                    }
                }


                IdPairs destination = routeToken.RouteId.DestinationId;

                if (!IsErrorNode(destination))
                {
                    var destinationName = destination.Name;
                    
                    if (ModelWalker.FindSymbol(RoomModel, destinationName, null))
                    {
                        if (this.SetCrossPointProperties(destinationName, matrixCmd, crossPoint, groupsInDestLocation, false) != null)
                        {
                            hasOutput = true;
                        }
                    }
                    else if (!string.IsNullOrWhiteSpace(destinationName))
                    {
                        this.ErrorReporter.ReportError(Resources.InvalidSourceTargetForCommand, destinationName);
                        this.IRCmd = null;
                        return;
                    }
                    else
                    {
                        this.ErrorReporter.ReportError(Resources.MissingDestinationTarget);
                        this.IRCmd = null;
                        return;
                    }
                }

                if (hasInput && hasOutput)
                {
                    matrixCmd.Crosspoint = crossPoint;
                    matrixCmd.Query = false;
                    IRCmd = matrixCmd;
                }
                else
                {
                    IRCmd = null;
                }
            }
        }

        /// <summary>
        /// Copies the entered location into a filter or clear command. A group location is accepted
        /// only when the SET command's FILTER capability allows groups in the source. Returns null
        /// after reporting an error when the group is refused, the named location is unknown, or no
        /// location was entered; callers take null as no command.
        /// </summary>
        private ISingleOperandGroupCommand SetLocationGroup(ISingleOperandGroupCommand singleOpCmd, string locationStr)
        {
            if (_locationData.ContainsKey(_locationStr) && _locationData[_locationStr].HasLocation)
            {
                LocationData locData = _locationData[locationStr];
                if (LocationContainsGroup(locData))
                {
                    var capabilities = CmdCaps.GetCommandCapabilities(TimpCommandId.SET);

                    if (((CmdCapabilities)capabilities[TimpCmdNouns.FILTER] as FilterLocationCapability).GroupsInSrcLocation)
                    {
                        singleOpCmd.GroupID = locData.GroupData.GroupId;
                        singleOpCmd.GroupType = (ushort)locData.GroupData.GroupType;
                        singleOpCmd.GroupName = locData.GroupData.GroupName;
                    }
                    else
                    {
                        this.ErrorReporter.ReportError(Resources.CommandDoesNotSupportGroupInSource, EnumDescription.GetDescription(TimpCommandId.SET));
                        return null;
                    }
                }
                singleOpCmd.LocationID = locData.LocationId;
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(_locationStr))
                {
                    this.ErrorReporter.ReportError(Resources.CouldNotFindInputNamed, _locationStr);
                    return null;
                }
                else
                {
                    this.ErrorReporter.ReportError(Resources.MissingSourceTarget);
                    return null;
                }
            }
            return singleOpCmd;
        }

        /// <summary>
        /// Builds the filter command for a filter token. A non-NONE type is first narrowed by
        /// CheckAndSetFilterType, which gives NONE_FILTER when the location can't take it; that
        /// lands in the default case and returns with no command and no error. NONE_FILTER on the
        /// token builds a CClearFilter for the location. A token that is not a filter token reports
        /// a missing type.
        /// </summary>
        private void ExitSetfilter_stmt(ValueToken valueToken)
        {
            if (valueToken.HasFilters && valueToken.IsFilterTypeToken)
            {

                ISingleOperandGroupCommand singleOpCmd = null;

                if (valueToken.FilterType != FilterTypes.NONE_FILTER)
                {
                    // The token's type is turned into text and back through EnumDescription before
                    // the location check.
                    _filterType = CheckAndSetFilterType(EnumDescription.ValueOf<FilterTypes>(valueToken.FilterType.ToString()));
                    switch (_filterType)
                    {
                        default:
                            return;

                        case FilterTypes.PASS_FILTER: /* Low-, High-, Band- Pass */
                        case FilterTypes.LOWPASS_FILTER:
                        case FilterTypes.BANDPASS_FILTER:
                            CreatePassFilter(_filterType);
                            return;

                        case FilterTypes.HORN_FILTER:
                            CreateHornFilter();
                            return;

                        case FilterTypes.SHELF_FILTER: /* Low-, High- Shelf */
                        case FilterTypes.HIGHSHELF_FILTER:
                            CreateShelvingFilter(_filterType);
                            return;

                        case FilterTypes.NOTCH_FILTER:
                            CreateNotchFilter();
                            return;

                        case FilterTypes.PEQ_FILTER:
                            CreatepeqFilter();
                            return;

                        case FilterTypes.LR_FILTER: /* Left/Right, High Pass, Low Pass*/
                        case FilterTypes.HIGHPASS_FILTER:
                        case FilterTypes.LOWPASS2_FILTER:
                            CreateCrossoverFilter(_filterType);
                            return;
                    }
                }
                else
                {
                    singleOpCmd = new CClearFilter();
                    singleOpCmd = SetLocationGroup(singleOpCmd, _locationStr);
                    // A refused location makes SetLocationGroup return null, so the stored command
                    // is null.
                    IRCmd = singleOpCmd;
                    return;
                }
            }
            this.ErrorReporter.ReportError("Missing filter type");
        }
        
        /// <summary>
        /// Builds a CRamp for the entered location from the RampRate and TargetGain properties,
        /// decoding each from its stored bytes and type id. An unknown location reports an invalid
        /// target and clears the command; any other valued property is reported as unknown. Null
        /// values are skipped, and the token must carry at least one key pair.
        /// </summary>
        private void ExitRamp_stmt(RampToken rampToken)
        {
            if (rampToken.PropertyKeys.Count > 0)
            {
                CRamp ramp = new CRamp();
                var locationStr = _locationStr;
                if (_locationData.ContainsKey(locationStr) && _locationData[locationStr].HasLocation)
                {
                    LocationData locData = _locationData[locationStr];
                    ICommandCapability nounCap = CmdCaps.GetCommandNounCapabilty(TimpCommand, TimpCmdNouns.LOCATION);
                    if (nounCap == null)
                    {
                        this.ErrorReporter.ReportError("Unsupported command cramp location");
                    }
                    if (LocationContainsGroup(locData))
                    {
                        if (nounCap != null && nounCap.GroupsInSrcLocation)
                        {
                            if (locData.GroupData != null)
                            {
                                ramp.GroupID = locData.GroupData.GroupId;
                                ramp.GroupType = (uint)locData.GroupData.GroupType;
                                ramp.GroupName = locData.GroupData.GroupName;
                            }
                        }
                        else
                        {
                            this.ErrorReporter.ReportError(Resources.CommandDoesNotSupportGroupInSource, EnumDescription.GetDescription(TimpCommandId.SET));
                        }
                    }
                    ramp.LocationID = locData.LocationId;
                }
                else
                {
                    this.ErrorReporter.ReportError(Resources.InvalidSourceTargetForCommand, EnumDescription.GetDescription(TimpCommandId.RAMP));
                    this.IRCmd = null;
                    return;
                }

                
                foreach (var key in _propertyNameValue)
                {
                    if (key.Value.Value != null)
                    {
                        UInt32 property_id = key.Value.PropertyId;
                        switch (property_id)
                        {
                            case CRamp.RampRate_PropertyID:
                                // The decoded object is unboxed to decimal, so the property must
                                // have been stored with the decimal type id; unboxing any other
                                // boxed type throws InvalidCastException.
                                ramp.RampRate = (decimal)C1Packet.BytesToObject(key.Value.PropertyTypeID, key.Value.Value);
                                break;

                            case CRamp.TargetGain_PropertyID:
                                ramp.TargetGain = (decimal)C1Packet.BytesToObject(key.Value.PropertyTypeID, key.Value.Value);
                                break;

                            default:
                                this.ErrorReporter.ReportError(Resources.UnknownPropertyForCommand, key.Value.PropertyId, EnumDescription.GetDescription(TimpCommandId.SET));
                                break;
                        }
                    }
                }
                IRCmd = ramp;
            }
        }

        /// <summary>
        /// Builds a pass filter, Type 1 for low pass, 3 for band pass and 2 for the plain pass
        /// type. Property ids 29 and 178 fill Frequency and Enable, and the command is kept only
        /// when exactly two recognised values were counted. Example: only Frequency gives a count
        /// of 1 and a null command. Other ids are reported.
        /// </summary>
        private void CreatePassFilter(FilterTypes filterType)
        {
            CPassFilterCmd passFilterCmd = new CPassFilterCmd();
            switch (filterType)
            {
                case FilterTypes.LOWPASS_FILTER:
                    passFilterCmd.Type = 1;
                    break;
                case FilterTypes.BANDPASS_FILTER:
                    passFilterCmd.Type = 3;
                    break;
                case FilterTypes.PASS_FILTER:
                    passFilterCmd.Type = 2;
                    break;
            }

            // SetLocationGroup returns the same object or null, so the cast keeps the type; null
            // means an error was already reported.
            passFilterCmd = (SetLocationGroup(passFilterCmd, _locationStr) as CPassFilterCmd);

            if (passFilterCmd == null)
            {
                return;
            }

            int numOfPropertis = 0;

            foreach (var key in _propertyNameValue)
            {
                if (key.Value.Value != null)
                {
                    switch (key.Value.PropertyId)
                    {
                        case 29:
                            passFilterCmd.Frequency = (decimal)C1Packet.BytesToObject(key.Value.PropertyTypeID, key.Value.Value);
                            ++numOfPropertis;
                            break;
                        case 178:
                            // Enable is unboxed as byte, which matches enumeration text being
                            // stored with the byte type id by GetValueDataForProperty.
                            passFilterCmd.Enable = (byte)C1Packet.BytesToObject(key.Value.PropertyTypeID, key.Value.Value);
                            ++numOfPropertis;
                            break;
                        default: ErrorReporter.ReportError(Resources.UnknownPropertyForCommand, key.Value.PropertyId, EnumDescription.GetDescription(TimpCommandId.SET)); break;
                    }
                }
            }
            if (numOfPropertis == 2)
            {
                IRCmd = passFilterCmd;
                return;
            }
            IRCmd = null;
        }

        /// <summary>
        /// Builds a crossover filter with Type 8, 9 or 10 by filter type. Ids 29, 65622, 65621 and
        /// 178 fill Frequency, FilterSubType, Slope and Enable, and exactly four recognised values
        /// are needed; three give a null command.
        /// </summary>
        private void CreateCrossoverFilter(FilterTypes filterType)
        {
            CCrossoverFilterCmd crossoverFilterCmd = new CCrossoverFilterCmd();
            switch (filterType)
            {
                case FilterTypes.HIGHPASS_FILTER:
                    crossoverFilterCmd.Type = 8;
                    break;
                case FilterTypes.LOWPASS2_FILTER:
                    crossoverFilterCmd.Type = 9;
                    break;
                case FilterTypes.LR_FILTER:
                    crossoverFilterCmd.Type = 10;
                    break;
            }

            crossoverFilterCmd = (SetLocationGroup(crossoverFilterCmd, _locationStr) as CCrossoverFilterCmd);

            if (crossoverFilterCmd == null)
            {
                return;
            }

            int numOfPropertis = 0;

            foreach (var key in _propertyNameValue)
            {

                if (key.Value.Value != null)
                {
                    switch (key.Value.PropertyId)
                    {
                        case 29:
                            crossoverFilterCmd.Frequency = (decimal)C1Packet.BytesToObject(key.Value.PropertyTypeID, key.Value.Value);
                            ++numOfPropertis;
                            break;
                        case 65622:
                            crossoverFilterCmd.FilterSubType = (ushort)C1Packet.BytesToObject(key.Value.PropertyTypeID, key.Value.Value);
                            ++numOfPropertis;
                            break;
                        case 65621:
                            crossoverFilterCmd.Slope = (decimal)C1Packet.BytesToObject(key.Value.PropertyTypeID, key.Value.Value);
                            ++numOfPropertis;
                            break;
                        case 178:
                            crossoverFilterCmd.Enable = (byte)C1Packet.BytesToObject(key.Value.PropertyTypeID, key.Value.Value);
                            ++numOfPropertis;
                            break;
                        default: ErrorReporter.ReportError(Resources.UnknownPropertyForCommand, key.Value.PropertyId, EnumDescription.GetDescription(TimpCommandId.SET)); break;
                    }
                }
            }
            if (numOfPropertis == 4)
            {
                IRCmd = crossoverFilterCmd;
                return;
            }
            IRCmd = null;
        }

        /// <summary>
        /// Horn filter: ids 29 and 178 fill Frequency and Enable, and exactly two recognised values
        /// keep the command.
        /// </summary>
        private void CreateHornFilter()
        {
            CHornFilterCmd hornFilterCmd = new CHornFilterCmd();

            hornFilterCmd = (SetLocationGroup(hornFilterCmd, _locationStr) as CHornFilterCmd);

            if (hornFilterCmd == null)
            {
                return;
            }

            int numOfPropertis = 0;

            foreach (var key in _propertyNameValue)
            {
                if (key.Value.Value != null)
                {
                    switch (key.Value.PropertyId)
                    {
                        case 29:
                            hornFilterCmd.Frequency = (decimal)C1Packet.BytesToObject(key.Value.PropertyTypeID, key.Value.Value);
                            ++numOfPropertis;
                            break;
                        case 178:
                            hornFilterCmd.Enable = (byte)C1Packet.BytesToObject(key.Value.PropertyTypeID, key.Value.Value);
                            ++numOfPropertis;
                            break;
                        default: ErrorReporter.ReportError(Resources.UnknownPropertyForCommand, key.Value.PropertyId ,EnumDescription.GetDescription(TimpCommandId.SET));break;
                    }
                }
            }
            if (numOfPropertis == 2)
            {
                IRCmd = hornFilterCmd;
                return;
            }
            IRCmd = null;
        }

        /// <summary>
        /// Notch filter: ids 29, 31 and 178 fill Frequency, Bandwidth and Enable, and exactly three
        /// recognised values keep the command.
        /// </summary>
        private void CreateNotchFilter()
        {
            CNotchFilterCmd notchFilterCmd = new CNotchFilterCmd();

            notchFilterCmd = (SetLocationGroup(notchFilterCmd, _locationStr) as CNotchFilterCmd);

            if (notchFilterCmd == null)
            {
                return;
            }

            int numOfPropertis = 0;

            foreach (var key in _propertyNameValue)
            {

                if (key.Value.Value != null)
                {
                    switch (key.Value.PropertyId)
                    {
                        case 29:
                            notchFilterCmd.Frequency = (decimal)C1Packet.BytesToObject(key.Value.PropertyTypeID, key.Value.Value);
                            ++numOfPropertis;
                            break;
                        case 31:
                            notchFilterCmd.Bandwidth = (decimal)C1Packet.BytesToObject(key.Value.PropertyTypeID, key.Value.Value);
                            ++numOfPropertis;
                            break;
                        case 178:
                            notchFilterCmd.Enable = (byte)C1Packet.BytesToObject(key.Value.PropertyTypeID, key.Value.Value);
                            ++numOfPropertis;
                            break;
                        default: ErrorReporter.ReportError(Resources.UnknownPropertyForCommand, key.Value.PropertyId, EnumDescription.GetDescription(TimpCommandId.SET)); break;
                    }
                }
            }
            if (numOfPropertis == 3)
            {
                IRCmd = notchFilterCmd;
                return;
            }
            IRCmd = null;
        }

        /// <summary>
        /// PEQ filter: ids 29, 31, 30 and 178 fill Frequency, Bandwidth, FilterGain and Enable, and
        /// exactly four recognised values keep the command.
        /// </summary>
        private void CreatepeqFilter()
        {
            CPeqFilterCmd peqFilterCmd = new CPeqFilterCmd();

            peqFilterCmd = (SetLocationGroup(peqFilterCmd, _locationStr) as CPeqFilterCmd);

            if (peqFilterCmd == null)
            {
                return;
            }

            int numOfPropertis = 0;

            foreach (var key in _propertyNameValue)
            {

                if (key.Value.Value != null)
                {
                    switch (key.Value.PropertyId)
                    {
                        case 29:
                            peqFilterCmd.Frequency = (decimal)C1Packet.BytesToObject(key.Value.PropertyTypeID, key.Value.Value);
                            ++numOfPropertis;
                            break;
                        case 31:
                            peqFilterCmd.Bandwidth = (decimal)C1Packet.BytesToObject(key.Value.PropertyTypeID, key.Value.Value);
                            ++numOfPropertis;
                            break;
                        case 30:
                            peqFilterCmd.FilterGain = (decimal)C1Packet.BytesToObject(key.Value.PropertyTypeID, key.Value.Value);
                            ++numOfPropertis;
                            break;
                        case 178:
                            peqFilterCmd.Enable = (byte)C1Packet.BytesToObject(key.Value.PropertyTypeID, key.Value.Value);
                            ++numOfPropertis;
                            break;
                        default: ErrorReporter.ReportError(Resources.UnknownPropertyForCommand, key.Value.PropertyId, EnumDescription.GetDescription(TimpCommandId.SET)); break;
                    }
                }
            }
            if (numOfPropertis == 4)
            {
                IRCmd = peqFilterCmd;
                return;
            }
            IRCmd = null;
        }

        /// <summary>
        /// Shelving filter with Type 4 or 5 by filter type; ids 29, 30 and 178 fill Frequency,
        /// FilterGain and Enable, and exactly three recognised values keep the command.
        /// </summary>
        private void CreateShelvingFilter(FilterTypes filterType)
        {
            CShelvingFilterCmd shelvingFilterCmd = new CShelvingFilterCmd();
            switch (filterType)
            {
                case FilterTypes.SHELF_FILTER:
                    shelvingFilterCmd.Type = 4;
                    break;
                case FilterTypes.HIGHSHELF_FILTER:
                    shelvingFilterCmd.Type = 5;
                    break;
            }

            shelvingFilterCmd = (SetLocationGroup(shelvingFilterCmd, _locationStr) as CShelvingFilterCmd);

            if (shelvingFilterCmd == null)
            {
                return;
            }

            int numOfPropertis = 0;

            foreach (var key in _propertyNameValue)
            {

                if (key.Value.Value != null)
                {
                    switch (key.Value.PropertyId)
                    {
                        case 29:
                            shelvingFilterCmd.Frequency = (decimal)C1Packet.BytesToObject(key.Value.PropertyTypeID, key.Value.Value);
                            ++numOfPropertis;
                            break;
                        case 30:
                            shelvingFilterCmd.FilterGain = (decimal)C1Packet.BytesToObject(key.Value.PropertyTypeID, key.Value.Value);
                            ++numOfPropertis;
                            break;
                        case 178:
                            shelvingFilterCmd.Enable = (byte)C1Packet.BytesToObject(key.Value.PropertyTypeID, key.Value.Value);
                            ++numOfPropertis;
                            break;
                        default: ErrorReporter.ReportError(Resources.UnknownPropertyForCommand, key.Value.PropertyId, EnumDescription.GetDescription(TimpCommandId.SET)); break;
                    }
                }
            }

            if (numOfPropertis == 3)
            {
                IRCmd = shelvingFilterCmd;
                return;
            }
            IRCmd = null;
        }

        /// <summary>
        /// True only for a non-null location whose group data exists and reports HasData; a plain
        /// channel gives false.
        /// </summary>
        private bool LocationContainsGroup(LocationData locData)
        {
            if (locData != null && locData.GroupData != null && locData.GroupData.HasData)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Registers property names given without values, as a query does, so the query builder has
        /// an id and type to request.
        /// </summary>
        private void ExitPropertyList(List<PropertyKeyPair> keyPairs)
        {
            GetPropertyNameList(keyPairs);
        }

        /// <summary>
        /// Resolves an object token to a location key. A component group with members is replaced
        /// by the name of its first member's routable or gating group, with ".Identifier" appended
        /// for a value filter; a group without members, or a plain name, is used as written. When
        /// ModelWalker finds a location it is added to _locationData; otherwise non-blank text
        /// reports an error and empties _locationStr. A null token reports a missing target.
        /// </summary>
        private void EnterLocation(ObjectToken objectToken)
        {

            MyDebug.WriteLine("GrammerParser", "EnterLocation", "enter");
            LocationData partitionLocationData = null;
            object locationInstance = null;

            if (!IsErrorNode(objectToken))
            {
                var objectString = objectToken.CommandString;
                StringBuilder commandString = new StringBuilder();
                ComponentGroup componentGroup = RoomModel.GetComponentGroup(objectString);

                if (componentGroup != null)
                {
                    var groupdata = new GroupData(componentGroup.ID, (RoutableType)componentGroup.RoutableGroupType, componentGroup.Name);

                    if (componentGroup.HasMembers())
                    {
                        // HasMembers guards First, which throws on an empty sequence.
                        uint idToFind = componentGroup.MemberIDs.First();
                        locationInstance = ModelWalker.GetModelPropertyInstanceByIdRoutableType(RoomModel, idToFind, (RoutableType)componentGroup.RoutableType);

                        if (locationInstance is IRoutable)
                        {
                            objectString = (locationInstance as IRoutable).Name;
                        }
                        else if (locationInstance is GatingGroup)
                        {
                            objectString = (locationInstance as GatingGroup).Name;
                        }

                        commandString.Append(objectString);

                        if (objectToken.ValueFilter)
                        {
                            // Example: group "Mics" whose first member is "Mic1", with identifier
                            // "Gain", gives the key "Mic1.Gain".
                            commandString.AppendFormat(".{0}", objectToken.Identifier);
                        }
                    }
                    else
                    {
                        commandString.Append(objectString);
                    }
                }
                else
                {
                    commandString.Append(objectToken.CommandString);
                    MyDebug.WriteLine("GrammerParser", "EnterLocation", "not dealing with a group");
                }

                _locationStr = commandString.ToString();

                partitionLocationData = ModelWalker.GetLocationData(RoomModel, _locationStr, objectToken.Kernel);

                if (partitionLocationData != null && partitionLocationData.HasLocation)
                {
                    // The first LocationData for a key is kept; entering the same location again
                    // does not replace it.
                    if (!_locationData.ContainsKey(_locationStr))
                    {
                        _locationData.Add(_locationStr, partitionLocationData);
                    }
                }
                else if (!string.IsNullOrWhiteSpace(objectToken.CommandString))
                {
                    this.ErrorReporter.ReportError(Resources.CouldNotFindInputNamed, objectToken.CommandString);
                    _locationStr = string.Empty;
                }
            }
            else
            {
                this.ErrorReporter.ReportError(Resources.MissingSourceTarget);
            }
            MyDebug.WriteLine("GrammerParser", "EnterLocation", "exit");
        }

        /// <summary>
        /// Crosspoint-type and "Attenuation" pairs are skipped here because the route encoders read
        /// them straight from the route token. Every other named pair is converted and stored under
        /// its name. A property name that appears twice in one command is reported as an error.
        /// </summary>
        private void ExitPropertyKeyPair(PropertyKeyPair keyPair)
        {
            // Check if property was Cross Point Type
            if ((GetCrossPointTypeNode(keyPair.Name) != null) || (keyPair.Name == "Attenuation"))
            {
                return;
            }
            else if (!String.IsNullOrWhiteSpace(keyPair.Name))
            {
                var propertyName = keyPair.Name;
                
                ValueData valueData = ValueFromPropertyValueContext(keyPair);

                if (valueData != null && _propertyNameValue.ContainsKey(propertyName))
                {
                    this.ErrorReporter.ReportError("Property {0} is given more than once.", propertyName);
                }
                else if (valueData != null)
                {
                    _propertyNameValue.Add(propertyName, valueData);
                }
                else
                {
                    // A pair whose property can't be resolved or converted is reported against the
                    // current location.
                    this.ErrorReporter.ReportError(Resources.UnknownPropertyForObject, propertyName, _locationStr);
                }
            }
            else if (!String.IsNullOrWhiteSpace(_locationStr))
            {
                // A pair with no name is reported only when a location was entered.
                this.ErrorReporter.ReportError(Resources.MissingPropertyNameAndValue, _locationStr);
            }
        }

        /// <summary>
        /// Chooses the class that owns the property and finds its id and types. A filter location
        /// with a filter type uses the filter command class; on a route an enum value becomes the
        /// crosspoint Mute; a ramp uses CRamp; otherwise the property is found on the entered
        /// location by display name. Returns null when no id and type are found. A null value is
        /// reported but the lookup still runs.
        /// </summary>
        private ValueData ValueFromPropertyValueContext(PropertyKeyPair keyPair)
        {
            NameMap propertyMap = null;

            if(keyPair.Value == null)
            {
                ErrorReporter.ReportError(Resources.UnknownPropertyForObject, keyPair.Name);
            }

            string propertyAlias = keyPair.Name;

            _ = propertyAlias;

            propertyMap = new NameMap(null, null, propertyAlias);
            Tuple<uint, Type, Type> idAndType = null;
            Type value_type = null;

            // The filter branch takes precedence over the routing and ramp branches.
            if (HaveFilterLocation(_locationStr) && _filterType != FilterTypes.NONE_FILTER)
            {
                value_type = SuggestionsHelper.GetFilterType(_filterType);
                if (value_type != null)
                {
                    idAndType = GetPropertyIDAndType(value_type, propertyAlias);
                }
            }
            else if (_isRoutingCommand && keyPair.IsEnumNode)
            {
                value_type = typeof(CCrosspoint);
                idAndType = new Tuple<uint, Type, Type>(CCrosspoint.Mute_PropertyID, typeof(EBoolean), typeof(byte));
            }
            else if (HaveRampCmd())
            {
                value_type = typeof(CRamp);
                idAndType = GetPropertyIDAndType(value_type, propertyAlias);
            }
            else
            {
                LocationData locData = null;

                if (_locationData.ContainsKey(_locationStr))
                {
                    locData = _locationData[_locationStr];
                }

                if (locData != null && locData.HasLocation)
                {
                    Tuple<Type, object> locationInstance = ModelWalker.GetPropertyTypeAndInstanceOfLocation(RoomModel, locData.LocationIdString, this.processor.Kernel);

                    value_type = locationInstance.Item1;
                    // Matches the alias against each property's display name; the first match
                    // supplies the RMR alias and the real property name.
                    PropertyInfo property = ReflectionHelpers.GetClassInstanceProperties(locationInstance.Item2).Where(delegate (PropertyInfo propertyInfo)
                    {
                        return ReflectionHelpers.HasDisplayNameOf(propertyInfo, propertyAlias);
                    }).FirstOrDefault();

                    if (property != null)
                    {
                        propertyMap = new NameMap(ReflectionHelpers.GetRmrPropertyNameAlias(property), property.Name, propertyAlias);
                    }
                    else
                    {
                        propertyMap = new NameMap(null, null, propertyAlias);
                    }

                    // With no matching property the map holds only the alias, so the lookup tries
                    // that alone.
                    idAndType = GetPropertyIDAndType(RoomModel, locData.LocationIdString, propertyMap, this.processor.Kernel);
                }
            }

            // Item2 is null when the type-based lookup found no supported property, such as a
            // float property, so such pairs give null. The RMR name, when present, is the name
            // passed on instead of the alias.
            if (idAndType != null && idAndType.Item2 != null)
            {
                if (!String.IsNullOrWhiteSpace(propertyMap.RmrName))
                {
                    return GetValueDataForProperty(keyPair, propertyMap.RmrName, idAndType.Item1, idAndType.Item2, idAndType.Item3, value_type);
                }
                else if (!String.IsNullOrWhiteSpace(propertyMap.Alias))
                {
                    return GetValueDataForProperty(keyPair, propertyMap.Alias, idAndType.Item1, idAndType.Item2, idAndType.Item3, value_type);
                }
            }

            return null;
        }

        /// <summary>
        /// Converts one key pair to bytes for the storage type. Numeric pairs pick a ConvertToBytes
        /// overload by storage type, with enum storage written and recorded as int. Text pairs go
        /// first through ConvertIdentifierIntoValue, then through the property's enumeration, with
        /// enum storage recorded as byte. The storage type's type id labels the ValueData; null is
        /// returned when no bytes were produced.
        /// </summary>
        private ValueData GetValueDataForProperty(PropertyKeyPair keyPair, string propertyName, uint propertyId, Type propertyStorageType, Type propertyModelType, Type parentType)
        {
            byte[] propertyData = null;

            // Falls back to the model type when no display type was given.
            if (propertyStorageType == null)
            {
                propertyStorageType = propertyModelType;
            }

            if (keyPair.ContainsNumeric)
            {
                int intStrValue = keyPair.IntValue;
                float floatStrValue = keyPair.FloatValue;

                if (keyPair.IsIntValue)
                {
                    var valueString = intStrValue.ToString();

                    if (propertyStorageType.IsEnum)
                    {
                        propertyData = RoomrPropertyConverter.ConvertToBytes<int>(valueString, ErrorReporter, parentType, propertyName);
                        // Recorded as int so the type id matches the bytes just written.
                        propertyStorageType = typeof(int);
                    }
                    else if (propertyStorageType == typeof(int))
                    {
                        propertyData = RoomrPropertyConverter.ConvertToBytes<int>(valueString, ErrorReporter, parentType, propertyName);
                    }
                    else if (propertyStorageType == typeof(uint))
                    {
                        propertyData = RoomrPropertyConverter.ConvertToBytes<uint>(valueString, ErrorReporter, parentType, propertyName);
                    }
                    else if (propertyStorageType == typeof(ushort))
                    {
                        propertyData = RoomrPropertyConverter.ConvertToBytes<ushort>(valueString, ErrorReporter, parentType, propertyName);
                    }
                    else if (propertyStorageType == typeof(short))
                    {
                        propertyData = RoomrPropertyConverter.ConvertToBytes<short>(valueString, ErrorReporter, parentType, propertyName);
                    }
                    else if (propertyStorageType == typeof(byte))
                    {
                        propertyData = RoomrPropertyConverter.ConvertToBytes<byte>(valueString, ErrorReporter, parentType, propertyName);
                    }
                    else if (propertyStorageType == typeof(sbyte))
                    {
                        propertyData = RoomrPropertyConverter.ConvertToBytes<sbyte>(valueString, ErrorReporter, parentType, propertyName);
                    }
                    else if (propertyStorageType == typeof(bool))
                    {
                        propertyData = RoomrPropertyConverter.ConvertToBytes<bool>(valueString, ErrorReporter, parentType, propertyName);
                    }
                    else if (propertyStorageType == typeof(float))
                    {
                        propertyData = RoomrPropertyConverter.ConvertToBytes<float>(valueString, ErrorReporter, parentType, propertyName);
                    }
                    else if (propertyStorageType == typeof(decimal))
                    {
                        propertyData = RoomrPropertyConverter.ConvertToBytes<decimal>(valueString, ErrorReporter, parentType, propertyName);
                    }
                    else
                    {
                        this.ErrorReporter.ReportError("ERROR: Could not find matching display type for integer {0}", propertyStorageType.ToString());
                        return null;
                    }
                }
                else if (keyPair.IsFloatValue)
                {
                    // Float values accept only decimal, float and double storage; an integer-typed
                    // property reports an error.
                    var valueString = floatStrValue.ToString();

                    if (propertyStorageType == typeof(decimal))
                    {
                        propertyData = RoomrPropertyConverter.ConvertToBytes<decimal>(valueString, ErrorReporter, parentType, propertyName);
                    }
                    else if (propertyStorageType == typeof(float))
                    {
                        propertyData = RoomrPropertyConverter.ConvertToBytes<float>(valueString, ErrorReporter, parentType, propertyName);
                    }
                    else if (propertyStorageType == typeof(double))
                    {
                        propertyData = RoomrPropertyConverter.ConvertToBytes<double>(valueString, ErrorReporter, parentType, propertyName);
                    }
                    else
                    {
                        MyDebug.WriteLine("GrammerParser", "GetValueDataForProperty", "The property " + propertyName + " is an integer type");
                        ErrorReporter.ReportError("The property {0} is an integer type.", propertyName);
                        return null;
                    }
                }
            }
            else
            {
                // Blank text becomes an empty string, which still goes through the identifier and
                // enumeration lookups.
                var enumValue = String.IsNullOrWhiteSpace(keyPair.Value) ? string.Empty : keyPair.Value;

                var idInfo = ModelWalker.GetPropertyTypeAndInstanceOfLocation(RoomModel, _locationStr, this.processor.Kernel);

                if(!ConvertIdentifierIntoValue(enumValue, propertyName, ref propertyData))
                {
                    // A storage type not listed below, such as float or double, leaves
                    // propertyData null, so null is returned.
                    uint actual_value = GetEnumerationValueFromPropertyName(enumValue, parentType, propertyName, propertyStorageType);

                    if (propertyStorageType.IsEnum)
                    {
                        // Enumeration values are written as one byte here, unlike numeric input
                        // for an enum property, which is written as int.
                        propertyStorageType = typeof(byte);
                    }

                    if (propertyStorageType == typeof(int))
                    {
                        propertyData = RoomrPropertyConverter.ConvertToBytes<int>(actual_value.ToString(), ErrorReporter, parentType, propertyName);
                    }
                    else if (propertyStorageType == typeof(uint))
                    {
                        propertyData = RoomrPropertyConverter.ConvertToBytes<uint>(actual_value.ToString(), ErrorReporter, parentType, propertyName);
                    }
                    else if (propertyStorageType == typeof(ushort))
                    {
                        propertyData = RoomrPropertyConverter.ConvertToBytes<ushort>(actual_value.ToString(), ErrorReporter, parentType, propertyName);
                    }
                    else if (propertyStorageType == typeof(short))
                    {
                        propertyData = RoomrPropertyConverter.ConvertToBytes<short>(actual_value.ToString(), ErrorReporter, parentType, propertyName);
                    }
                    else if (propertyStorageType == typeof(bool))
                    {
                        propertyData = RoomrPropertyConverter.ConvertToBytes<bool>(actual_value.ToString(), ErrorReporter, parentType, propertyName);
                    }
                    else if (propertyStorageType == typeof(byte))
                    {
                        propertyData = RoomrPropertyConverter.ConvertToBytes<byte>(actual_value.ToString(), ErrorReporter, parentType, propertyName);
                    }
                    else if (propertyStorageType == typeof(sbyte))
                    {
                        propertyData = RoomrPropertyConverter.ConvertToBytes<sbyte>(actual_value.ToString(), ErrorReporter, parentType, propertyName);
                    }
                    else if (propertyStorageType == typeof(decimal))
                    {
                        propertyData = RoomrPropertyConverter.ConvertToBytes<decimal>(actual_value.ToString(), ErrorReporter, parentType, propertyName);
                    }
                }
            }
            if (propertyData != null)
            {
                // Example: int value 5 for a ushort property gives the bytes from
                // ConvertToBytes<ushort>("5", ...) labelled with ushort's type id.
                return new ValueData(propertyId, (UInt16)C1Packet.CLRTypeToRoomRTypeID[propertyStorageType], propertyData, propertyName) { PropertyType = propertyStorageType };
            }
            return null;
        }

        /// <summary>
        /// Maps a few identifier spellings straight to bytes. Any value matching "^Connector?",
        /// such as "Connecto" or "Connector1", becomes uint 0 whatever the property. For the
        /// source, delivery and last-mic properties, "LastOn" and "Off" map to
        /// ELastPriorityMicValue, and any other value must name a logical component with an ID of
        /// at least 1. For MaxMics, "All" maps to 255, and other text is parsed as a byte; text
        /// that is not a number from 0 to 255 is reported as an error.
        /// </summary>
        private bool ConvertIdentifierIntoValue(string idString, string propertyName, ref byte[] data)
        {
            Regex sconnectorOn = new Regex("^Connector?");
            uint onValue = 0;


            if (sconnectorOn.IsMatch(idString))
            {
                data = C1Packet.ObjectToBytes(C1Packet.CLRTypeToRoomRTypeID[typeof(uint)], onValue);
                return true;
            }

            switch (propertyName)
            {
                case "ChannelSourceID":
                case "ChannelDeliveryID":
                case "LastMic":
                    if (idString == "LastOn")
                    {
                        data = C1Packet.ObjectToBytes(C1Packet.CLRTypeToRoomRTypeID[typeof(uint)], ELastPriorityMicValue.LastOn);
                    }
                    else if (idString == "Off")
                    {
                        data = C1Packet.ObjectToBytes(C1Packet.CLRTypeToRoomRTypeID[typeof(uint)], ELastPriorityMicValue.Off);
                    }
                    else
                    {
                        Model.LogicalComponent component = RoomModel.GetLogicalComponent(idString);

                        if (component != null && component.ID >= 1)
                        {
                            data = C1Packet.ObjectToBytes(C1Packet.CLRTypeToRoomRTypeID[typeof(uint)], component.ID);
                        }
                        else
                        {
                            // After this error data stays null, so the caller goes on to the
                            // enumeration lookup as well.
                            ErrorReporter.ReportError("Could not get digit input id for {0} to populate property {1}.", idString, propertyName);
                        }
                    }
                    break;
                case "MaxMics":
                    if ("All" == idString)
                    {
                        data = C1Packet.ObjectToBytes(C1Packet.CLRTypeToRoomRTypeID[typeof(byte)], (byte)255);
                    }
                    else if (byte.TryParse(idString, out byte maxMics))
                    {
                        data = C1Packet.ObjectToBytes(C1Packet.CLRTypeToRoomRTypeID[typeof(byte)], maxMics);
                    }
                    else
                    {
                        ErrorReporter.ReportError("Could not convert {0} to populate property {1}.", idString, propertyName);
                    }
                    break;
                default: break;
            }

            // The caller passes data in as null, so true means this method produced the bytes.
            if (data != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// For each named pair, finds the property on the entered location and adds a ValueData
        /// with no bytes, typed with the display type when it equals the model type and with the
        /// model type otherwise. Dictionary.Add throws ArgumentException when a name is already
        /// present. Null pairs report a missing name.
        /// </summary>
        void GetPropertyNameList(List<PropertyKeyPair> propertyKeyPairs)
        {
            foreach (PropertyKeyPair keyPair in propertyKeyPairs)
            {
                if (!IsErrorNode(keyPair))
                {
                    string name = keyPair.Name;
                    Tuple<uint, Type, Type> idAndType = GetPropertyIDAndType(RoomModel, _locationStr, new NameMap(null, null, name));

                    if(idAndType != null)
                    {
                        if(idAndType.Item2 == idAndType.Item3)
                            _propertyNameValue.Add(name, new ValueData(idAndType.Item1, (UInt16)C1Packet.CLRTypeToRoomRTypeID[idAndType.Item2], null, name));
                        else
                            _propertyNameValue.Add(name, new ValueData(idAndType.Item1, (UInt16)C1Packet.CLRTypeToRoomRTypeID[idAndType.Item3], null, name));
                    }
                    else
                    {
                        this.ErrorReporter.ReportError(Resources.UnknownPropertyForObject, name, _locationStr);
                    }
                }
                else
                {
                    this.ErrorReporter.ReportError(Resources.MissingPropertyName);
                }
            }
        }

        /// <summary>
        /// Tests the root command, so every property in a ramp is looked up on CRamp.
        /// </summary>
        bool HaveRampCmd()
        {
           return TimpCommand == TimpCommandId.RAMP;
        }

        /// <summary>
        /// Parsing is case-insensitive, and Enum.TryParse also accepts integer text, so a pair
        /// named "2" counts as a crosspoint type. A match returns the text of the root token's
        /// mapping; null means the name is not a crosspoint type.
        /// </summary>
        string GetCrossPointTypeNode(string crossPointType)
        {
            if (String.IsNullOrWhiteSpace(crossPointType) || !Enum.TryParse<CrossPointType>(crossPointType, true, out CrossPointType result))
                return null;

            return RootCommand.GetCrossPointType(crossPointType).ToString();
        }

        /// <summary>
        /// Reports a missing pair when the count is zero or above the limit; with shouldHave 2,
        /// counts 1 and 2 pass and 3 fails.
        /// </summary>
        void CheckKeyPairListCount(int kvpCount, int shouldHave)
        {
            if (kvpCount <= 0 || kvpCount > shouldHave)
            {
                this.ErrorReporter.ReportError(Resources.MissingPropertyNameAndValue);
            }
        }

        /// <summary>
        /// Same order as the partition lookup. On Telvevan an audio configuration always resolves
        /// as RUN_PRESET, because the first check and the second are the same, so RUN_AUDIO_CONFIG
        /// is never returned from here.
        /// </summary>
        int WhichExecutionType(string exeucteName)
        {
            // Macros are checked before presets, so a name used by both runs the macro.
            if (RoomModel.Macros.Cast<Macro>().Where(m => m.Name == exeucteName).Any())
                return (int)ERunCmdType.RUN_ROOM_MACRO;
            if (RoomModel.RoomPresets.SelectMany(keypair => keypair.Value, (keypair, p) => new { p }).Where(c => c.p.Name == exeucteName).Select(c => { return c.p; }).Any())
                return (int)ERunCmdType.RUN_PRESET;
            if (RoomModel.RoomAudioConfigurations.SelectMany(keypair => keypair.Value, (keypair, ac) => new { ac }).Where(c => c.ac.Name == exeucteName).Select(c => { return c.ac; }).Any())
            {
                if (UtahPlatforms.Telvevan == Platform)
                {
                    if (RoomModel.RoomAudioConfigurations.SelectMany(keypair => keypair.Value, (keypair, ac) => new { ac }).Where(c => c.ac.Name == exeucteName).Select(c => { return c.ac; }).Any())
                        return (int)ERunCmdType.RUN_PRESET;
                    if (RoomModel.RoomAudioConfigurations.SelectMany(keypair => keypair.Value, (keypair, ac) => new { ac }).Where(c => c.ac.Name == exeucteName).Select(c => { return c.ac; }).Any())
                        return (int)ERunCmdType.RUN_AUDIO_CONFIG;
                }
            }
            // -1 tells ExitRun_stmt that nothing matched.
            return -1;
        }

        /// <summary>
        /// Partition-aware lookup, checked in order: macro, then preset, then audio configuration.
        /// On Telvevan an audio configuration becomes a preset run carrying the owning subroom's
        /// name, or the room itself when it is a subroom. Returns null when nothing matches or no
        /// subroom is found.
        /// </summary>
        Tuple<ERunCmdType, string> WhichExecutionTypeInPartition(string exeucteName)
        {
            string subroomName = String.Empty;

            if (RoomModel.Macros.Cast<Macro>().Where(m => m.Name == exeucteName).Any())
                return new Tuple<ERunCmdType, string>(ERunCmdType.RUN_ROOM_MACRO, subroomName);
            if (RoomModel.RoomPresets.SelectMany(keypair => keypair.Value, (keypair, p) => new { keypair, p }).Where(c => c.p.Name == exeucteName).Select(c => { return new Tuple<Preset, uint>(c.p, c.keypair.Key); }).Any())
                return new Tuple<ERunCmdType, string>(ERunCmdType.RUN_PRESET, subroomName);

            var autoConfigs = RoomModel.RoomAudioConfigurations.SelectMany(keypair => keypair.Value, (keypair, ac) => new { keypair, ac }).Where(c => c.ac.Name == exeucteName).Select(c => { return new Tuple<AudioConfiguration, uint>(c.ac, c.keypair.Key); });

            if (UtahPlatforms.Telvevan == Platform)
            {
                if (autoConfigs.Any())
                {
                    // A room that is itself a subroom is used as is; a model that can list
                    // subrooms gives the subroom keyed by the first matching configuration's key.
                    // No subroom makes the method return null.
                    Subroom subroom = RoomModel as Subroom;
                    if (RoomModel is IHaveSubroomModel)
                    {
                        subroom = (RoomModel as IHaveSubroomModel).GetSubroom(autoConfigs.First().Item2);
                    }

                    if(subroom != null)
                    {
                        return new Tuple<ERunCmdType, string>(ERunCmdType.RUN_PRESET, subroom.Name);
                        
                    }
                }
            }
            else if (RoomModel.RoomAudioConfigurations.SelectMany(keypair => keypair.Value, (keypair, ac) => new { keypair, ac }).Where(c => c.ac.Name == exeucteName).Select(c => { return new Tuple<AudioConfiguration, uint>(c.ac, c.keypair.Key); }).Any())
            {
                // Off Telvevan an audio configuration is returned as RUN_AUDIO_CONFIG with an
                // empty subroom name.
                return new Tuple<ERunCmdType, string>(ERunCmdType.RUN_AUDIO_CONFIG, subroomName);
            }
            return null;
        }

        /// <summary>
        /// Maps enumeration text to its numeric value, choosing the enumeration by property name.
        /// Type, Slope and FilterSubType are mapped only for crossover filter types and are 0
        /// otherwise. Enable-style names use the toggle enumeration for togglable properties in the
        /// designer editor and the plain boolean one elsewhere, and a failed mapping gives 0.
        /// Unknown names raise a warning and give 0.
        /// </summary>
        UInt32 GetEnumerationValueFromPropertyName(string enumValue, Type parentType, string propertyName, Type displayType)
        {
            string text = enumValue.ToString();
            uint actual_value = 0;

            PropertyInfo propertyInfo;
            switch (propertyName)
            {
                case "Type":
                case "Slope":
                    if (_filterType == FilterTypes.LR_FILTER ||
                        _filterType == FilterTypes.HIGHPASS_FILTER ||
                        _filterType == FilterTypes.LOWPASS2_FILTER)
                    {
                        actual_value = GetuintValueOfEnum<ENode_Slope>(enumValue);
                    }
                    else
                    {
                        actual_value = 0;
                    }
                    break;
                case "FilterSubType":
                    if (_filterType == FilterTypes.LR_FILTER ||
                        _filterType == FilterTypes.HIGHPASS_FILTER ||
                        _filterType == FilterTypes.LOWPASS2_FILTER)
                    {
                        actual_value = GetuintValueOfEnum<EHighOrLowPassType>(enumValue);
                    }
                    else
                    {
                        actual_value = 0;
                    }
                    break;


                case "BFZoneEnabled":
                case "Enable":
                case "IsEnabled":
                case "AutomaticGainControlEnable":
                case "PowerAmpAdaptiveModeEnable":
                case "Phantom_Power_Enable":
                case "NumberOpenMicsEnable":
                case "Speech_Level_Enable":
                case "Push_To_Talk_Enable":
                case "PhantomPowerEnable":
                case "Echo_Cancel_Enable":
                case "HDEchoCancelEnable":
                case "SpeechLevelEnable":
                case "ClearEffectEnable":
                case "AdaptiveAmbientEnable":
                case "HD_Echo_Cancel_Enable":
                case "ChairmanOverrideEnable":
                case "FirstMicPriorityEnable":
                case "PushToTalkEnable":
                case "PAAdaptiveEnable":
                case "EchoCancelEnable":
                case "TelcoLevelControlEnable":
                case "EnableSoftClip":
                case "EqAction":
                case "DelayEnable":
                case "Automatic_Level_Control_Enable":
                case "AutomaticLevelControlEnable":
                case "NOM":
                    propertyInfo = parentType.GetProperty(propertyName);

                    if (propertyInfo == null)
                    {
                        propertyInfo = ModelWalker.GetPropertyInfo(propertyName, parentType);
                        if (propertyInfo == null)
                        {
                            // Thrown when neither the reflected name nor ModelWalker finds the
                            // property; nothing in this method catches it.
                            throw new ArgumentException("Unable to map display name to real property name");
                        }
                    }
                    if (SuggestionsHelper.HasTogglableAttribute(propertyInfo) && this.Editor == CmdEditorSupported.ROOMR_DESIGNER)
                    {
                        try
                        {
                            actual_value = GetuintValueOfEnum<EBooleanToggle>(enumValue);
                        }
                        catch (ArgumentException ex)
                        {
                            MyDebug.WriteLine("GrammerParser", "GetEnumerationValueFromPropertyName", "Error " + ex.ToString(), LogLevel.Error);
                            actual_value = 0;
                        }
                    }
                    else
                    {
                        try
                        {
                            actual_value = GetuintValueOfEnum<EBoolean>(enumValue);
                        }
                        catch (ArgumentException ex)
                        {
                            LoggerService.GetLogger().Error("[GrammerParser][GetEnumerationValueFromPropertyName] Error {0} ", ex.ToString());
                            actual_value = 0;
                        }
                    }
                    break;

                case "FeedbackBandWidth":
                case "FeedbackBandwidth":
                    actual_value = GetuintValueOfEnum<EFeedbackBandWidth>(enumValue);
                    break;

                case "MicLineSwitch":
                    actual_value = GetuintValueOfEnum<EMicLineSwitchState>(enumValue);
                    break;

                case "Mute":
                case "Status":
                case "OverrideEnable":
                case "Polarity":
                    // Crosspoint Mute uses the toggle enumeration in every editor, as does a
                    // togglable property in the designer editor.
                    if((SuggestionsHelper.HasTogglableAttribute(parentType.GetProperty(propertyName)) && this.Editor == CmdEditorSupported.ROOMR_DESIGNER )
                        || (parentType == typeof(CCrosspoint)))
                    {
                        actual_value = GetuintValueOfEnum<EOnOffToggle>(enumValue);
                    } 
                    else
                    {
                        actual_value = GetuintValueOfEnum<EOnOff>(enumValue);
                    }
                    break;

                case "Non-LinearProcessing":
                case "NonLinearProcessing":
                case "Non-Linear_Processing":
                    actual_value = GetuintValueOfEnum<ENonLinearProcessing>(enumValue);
                    break;

                case "GateMode":
                    actual_value = GetuintValueOfEnum<EGateMode>(enumValue);
                    break;

                case "GatingGroupMode":
                    actual_value = GetuintValueOfEnum<EGatingGroupMode>(enumValue);
                    break;

                case "AgcAlcMode":
                    actual_value = GetuintValueOfEnum<EAGC_ALCMode>(enumValue);
                    break;

                case "SignalGeneratorType":
                    actual_value = GetuintValueOfEnum<ESignalGeneratorType>(enumValue);
                    break;

                case "TelcoAdaptMode":
                    actual_value = GetuintValueOfEnum<ETelcoAdaptMode>(enumValue);
                    break;

                case "AutoDisconnect":
                    actual_value = GetuintValueOfEnum<EAutoDisconnect>(enumValue);
                    break;

                case "RingOnTime":
                    actual_value = GetuintValueOfEnum<ERingOnTime>(enumValue);
                    break;

                case "RingOffTime":
                    actual_value = GetuintValueOfEnum<ERingOffTime>(enumValue);
                    break;

                case "HDEchoCancelMode":
                    actual_value = GetuintValueOfEnum<EHDEchoCancelMode>(enumValue);
                    break;

                case "CompressorGroup":
                    actual_value = GetuintValueOfEnum<ECompressorGroup>(enumValue);
                    break;

                case "DecayRate":
                case "Decay_Rate":
                    actual_value = GetuintValueOfEnum<EDecayRate>(enumValue);
                    break;

                case "BFMode":
                    actual_value = GetuintValueOfEnum<EBFMMountStyle>(enumValue);
                    break;

                case "CTBFMode":
                    actual_value = GetuintValueOfEnum<EBFMode>(enumValue);
                    break;

                case "Led_Blink_Mode":
                case "LedBlinkMode":
                    actual_value = GetuintValueOfEnum<EBFMMuteLEDMode>(enumValue);
                    break;

                case "Coarse_Gain":
                case "CoarseGain":
                    actual_value = GetuintValueOfEnum<EGRCoarseGainValues>(enumValue);
                    break;

                case "MuteColor":
                case "UnmuteColor":
                    actual_value = GetuintValueOfEnum<EMuteColor>(enumValue);
                    break;

                case "UnMuteLedBlinkMode":
                case "MuteLedBlinkMode":
                    actual_value = GetuintValueOfEnum<ECTBFMMuteLEDMode>(enumValue);
                    break;

                case "UnMuteBrightness":
                case "MuteBrightness":
                    actual_value = GetuintValueOfEnum<EBFMBrightness>(enumValue);
                    break;

                default: {
                    MyDebug.WriteLine("GrammerParser", "GetEnumerationValueFromPropertyName", "Unknown Property enumeration name " + propertyName);

                    ErrorReporter.ReportWarning("[GrammerParser][GetEnumerationValueFromPropertyName] Unknown Property enumeration name {0}", propertyName);
                    break;
                }
            }
            return actual_value;
        }

        /// <summary>
        /// Finds a property on the given class and returns its id with its type twice. Only enum,
        /// decimal, ushort and byte or sbyte properties are looked up; anything else, or a missing
        /// property, gives (0, null, null), which callers reject by the null type.
        /// </summary>
        Tuple<uint, Type, Type> GetPropertyIDAndType(Type parentType, string propertyName)
        {
            PropertyInfo propertyInfo = parentType.GetProperty(propertyName);
            if (propertyInfo != null)
            {
                Type realType = propertyInfo.PropertyType;
                if (realType.IsEnum)
                {
                    return new Tuple<uint, Type, Type>(ModelWalker.GetPropertyConstantsFromParent<int>(parentType, propertyName).PropertyID, realType, realType);
                }
                if (realType == typeof(decimal))
                {
                    return new Tuple<uint, Type, Type>(ModelWalker.GetPropertyConstantsFromParent<decimal>(parentType, propertyName).PropertyID, realType, realType);
                }
                if (realType == typeof(UInt16) || realType == typeof(UInt16))
                {
                    return new Tuple<uint, Type, Type>(ModelWalker.GetPropertyConstantsFromParent<UInt16>(parentType, propertyName).PropertyID, realType, realType);
                }
                if (realType == typeof(byte) || realType == typeof(sbyte))
                {
                    return new Tuple<uint, Type, Type>(ModelWalker.GetPropertyConstantsFromParent<byte>(parentType, propertyName).PropertyID, realType, realType);
                }
            }

            return new Tuple<uint, Type, Type>(0, null, null);
        }

        /// <summary>
        /// True when the entered location's property type is CFilter; the lookup passes no kernel.
        /// </summary>
        bool HaveFilterLocation(string _locationStr)
        {
            return ModelWalker.GetPropertyTypeAndInstanceOfLocation(RoomModel, _locationStr, null).Item1 == typeof(CFilter);
        }

        /// <summary>
        /// Only null counts as an error node.
        /// </summary>
        bool IsErrorNode(object nodeToTest)
        {
            if (nodeToTest == null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Tries the alias first, with the kernel, then the RMR name without it; null when neither
        /// finds a property at the location.
        /// </summary>
        Tuple<uint, Type, Type> GetPropertyIDAndType(IRoomResources roomModel, string locationStr, NameMap nameMap, Kernel kernel = null)
        {
            Tuple<PropertyInfo, object> propInfo = null;

            if (!string.IsNullOrWhiteSpace(nameMap.Alias))
            {

                propInfo = ModelWalker.GetInstanceOfPropertyAtLocation(roomModel, locationStr, nameMap.Alias, kernel);
                
                if (propInfo != null)
                {
                    return ProcessLocationInfo(roomModel, locationStr, propInfo, nameMap, kernel);
                }
            }

            //try RMR name
            propInfo = ModelWalker.GetInstanceOfPropertyAtLocation(roomModel, locationStr, nameMap.RmrName, null);
            if(propInfo != null)
            {
                return ProcessLocationInfo(roomModel, locationStr, propInfo, nameMap);
            }
            return null;
        }

        /// <summary>
        /// Looks up the property id by alias and then by RMR name; an id below 1 after both is
        /// reported, but the tuple is still returned with that id. The display type, or the real
        /// type when none is set, comes first in the tuple and the real type second.
        /// </summary>
        Tuple<uint, Type, Type> ProcessLocationInfo(IRoomResources roomModel, string locationStr, Tuple<PropertyInfo, object> propInfo, NameMap nameMap, Kernel kernel = null)
        {
            uint id = 0;
            PropertyInfo property = propInfo.Item1;
            
            if (property != null)
            {
                id = ModelWalker.GetObjectPropertyID(RoomModel, locationStr, property.Name, nameMap.Alias, kernel);

                if (id < 1)
                {// first check alias if that doesn't work then look for the name
                    id = ModelWalker.GetObjectPropertyID(RoomModel, locationStr, property.Name, nameMap.RmrName);
                    if (id < 1)
                    {
                        ErrorReporter.ReportError("[GrammerParser][ProcessLocationInfo] Could not find property named {0} or {1} on object {2}", nameMap.RmrName, propInfo.Item1.Name, locationStr);
                    }
                }

                Type propertyType = ReflectionHelpers.GetDisplayType(property);

                if (propertyType == null)
                {
                    propertyType = property.PropertyType;
                }
                return new Tuple<uint, Type, Type>(id, propertyType, property.PropertyType);
            }

            return null;
        }

        /// <summary>
        /// Returns the display type, or the real type when none is set, followed by the real type;
        /// null without a property.
        /// </summary>
        Tuple<Type, Type> GetPropertyTypes(Tuple<PropertyInfo, object> propInfo, string propertyName)
        {
            PropertyInfo property = propInfo.Item1;
            if (property != null)
            {
                Type propertyType = ReflectionHelpers.GetDisplayType(property);
                if (propertyType == null)
                {
                    propertyType = property.PropertyType;
                }

                return new Tuple<Type,Type>(propertyType,property.PropertyType);
            }
            return null;
        }

        /// <summary>
        /// Reports an invalid command when the platform's capability set does not list it.
        /// </summary>
        bool IsAllowedCommand(TimpCommandId timpCommandId)
        {
            if (CmdCaps.AllowedCommands.Contains(timpCommandId))
            {

                MyDebug.WriteLine("GrammerParser", "IsAllowedCommand", string.Format("Command {0} is allowed.", timpCommandId));
                return true;
            }
            else
            {
                this.ErrorReporter.ReportError(Resources.InvalidCommand, (EnumDescription.GetDescription(timpCommandId)));
            }
            return false;
        }

        /// <summary>
        /// A routing-group input accepts a filter supporting either flow, other inputs need
        /// INPUT_FLOW and outputs need OUTPUT_FLOW. Example: a type listed only with OUTPUT_FLOW is
        /// refused on an input channel. A type absent from the capability, a null location, or a
        /// routable type that is neither input nor output gives false.
        /// </summary>
        bool IsGoodFilterTypeForLocation(LocationData locationData, FilterTypes ft)
        {
            bool isGood = false;

            FilterLocationCapability capability = CmdCaps.GetCommandCapabilities(TimpCommandId.SET)[TimpCmdNouns.FILTER] as FilterLocationCapability;

            if (locationData != null)
            {
                if (capability.FilterFlowTypes.ContainsKey(ft))
                {
                    if ((ERoutableType)locationData.RoutableType == ERoutableType.ROUTING_GROUP_INPUT)
                    {
                        isGood = (capability.FilterFlowTypes[ft].HasFlag(IOFlowType.INPUT_FLOW) || capability.FilterFlowTypes[ft].HasFlag(IOFlowType.OUTPUT_FLOW));
                    }
                    else if (RoutableToWChannel.IsInput((ERoutableType)locationData.RoutableType)) 
                    {
                        isGood = capability.FilterFlowTypes[ft].HasFlag(IOFlowType.INPUT_FLOW);
                    }
                    else if (RoutableToWChannel.IsOutput((ERoutableType)locationData.RoutableType))
                    {
                        isGood = capability.FilterFlowTypes[ft].HasFlag(IOFlowType.OUTPUT_FLOW);
                    }
                }
                else
                {
                    isGood = false;
                }
            }

            return isGood;
        }

        /// <summary>
        /// Returns the type when the entered location exists and accepts it, else NONE_FILTER.
        /// </summary>
        FilterTypes CheckAndSetFilterType(FilterTypes ft)
        {
            if (_locationData.ContainsKey(_locationStr) && _locationData[_locationStr].HasLocation)
            {
                if (IsGoodFilterTypeForLocation(_locationData[_locationStr], ft))
                {
                    return ft;
                }
            }

            return FilterTypes.NONE_FILTER;
        }

        /// <summary>
        /// EnumDescription.ValueOf resolves the text, and the result is converted to uint.
        /// </summary>
        static UInt32 GetuintValueOfEnum<TEnum>(string valueString)
        {
            return Convert.ToUInt32(EnumDescription.ValueOf<TEnum>(valueString));
        }

        #endregion


        #region Walking Tree

        /// <summary>
        /// Starts from the processor's root token; a null root does nothing.
        /// </summary>
        internal void Walk()
        {
            BaseToken cmd = RootCommand;
            WalkRoot(cmd);
        }

        /// <summary>
        /// Command, object and property tokens go to their walkers; every other mode, terminal ones
        /// included, goes to EnterCommand_stmt.
        /// </summary>
        void WalkRoot(BaseToken root)
        {
            if (root == null)
            {
                return;
            }

            switch (root.TokenMode)
            {
                case CommandTokenType.COMMAND:
                    WalkCommand(root);
                    break;

                case CommandTokenType.OBJECT:
                    WalkObject(root as ObjectToken);
                    break;

                case CommandTokenType.PROPERTY:
                    WalkProperty(root as ValueToken);
                    break;

                //Expected Special Terminal Cases for this grammer
                case CommandTokenType.NONE:
                case CommandTokenType.GROUP:
                case CommandTokenType.STRINGVALUE:
                case CommandTokenType.INTEGERVALUE:
                case CommandTokenType.ID:
                case CommandTokenType.ROUTETYPE:
                case CommandTokenType.STARTLOCATION:
                case CommandTokenType.ENDLOCATION:
                case CommandTokenType.AUDIOCONFIG:
                case CommandTokenType.ENUMVALUE:
                case CommandTokenType.ERROR:
                case CommandTokenType.MESSAGE:
                case CommandTokenType.DECIMALVALUE:
                case CommandTokenType.CMDNOUN:

                default:
                    EnterCommand_stmt(root);
                    break;
            }
        }

        /// <summary>
        /// Most commands run Enter, walk the child, then Exit, so the child's location and
        /// properties are collected before the command is built. SET and DELETE are handled only
        /// for their own token classes, RESET and SHUTDOWN_PREP walk no child, and SETRELATIVE
        /// enters its location and pairs directly.
        /// </summary>
        void WalkCommand(BaseToken root)
        {
            switch (root.CommandId)
            {
                case TimpCommandId.SET:
                    if (root is SetToken)
                    {
                        EnterSet_statment(root as SetToken);
                        WalkRoot(root.ChildToken);
                        ExitSet_statment(root as SetToken);
                    }
                    break;

                case TimpCommandId.GET:
                    EnterQuery_cmd(root as QueryToken);
                    WalkRoot(root.ChildToken);
                    ExitQuery_cmd(root as QueryToken);
                    break;

                case TimpCommandId.SETROUTE:
                    if (root is RouteToken)
                    {
                        EnterSetroute_stmt(root as RouteToken);
                        WalkRoot(root.ChildToken);
                        ExitSetroute_stmt(root as RouteToken);
                    }
                    else if (root is RouteIdToken)
                    {
                        // A route id token enters source then destination, so _locationStr ends on
                        // the destination, and its pairs are converted against that.
                        RouteIdToken routeId = root as RouteIdToken;

                        if (routeId.IsSourceSet)
                        {
                            EnterLocation(routeId.SourceLocation);
                        }

                        if (routeId.IsDestinationSet)
                        {
                            EnterLocation(routeId.TargetLocation);
                        }

                        foreach (var keyPair in routeId.PropertyKeys)
                        {
                            ExitPropertyKeyPair(keyPair);
                        }
                    }
                    break;

                case TimpCommandId.RESTART:
                    EnterRestart_stmt(root as RestartToken);
                    WalkRoot(root.ChildToken);
                    ExitRestart_stmt(root as RestartToken);
                    break;

                case TimpCommandId.WAIT:
                    WaitToken waitToken = root as WaitToken;
                    EnterWaitsec_cmd(waitToken);
                    WalkRoot(waitToken.ChildToken);
                    // IsInMilliSec picks between the CMacroDelay and CMacroDelaySec builders.
                    if (waitToken.IsInMilliSec)
                    {
                        ExitWaitMilliSec_cmd(waitToken);
                    }
                    else
                    {
                        ExitWaitsec_cmd(root as WaitToken);
                    }
                    break;

                case TimpCommandId.RUN:

                    EnterRun_stmt(root as RunToken);
                    WalkRoot(root.ChildToken);
                    // Camera preset tokens go to the camera builder; any other token goes to the
                    // run builder.
                    CameraPresetToken pTok = root as CameraPresetToken;
                    if (pTok != null)
                    {
                        ExitRunCameraPrest_stmt(pTok);
                    }
                    else
                        ExitRun_stmt(root as RunToken);

                    break;

                case TimpCommandId.FACTORY_RESET:
                    EnterFactoryrest_stmt(root as FactoryResetToken);
                    WalkRoot(root.ChildToken);
                    ExitFactoryrest_stmt(root as FactoryResetToken);
                    break;

                case TimpCommandId.DELETE:
                    if (root is DeleteToken)
                    {
                        EnterDelete_stmt(root as DeleteToken);
                        WalkRoot(root.ChildToken);
                        ExitDelete_stmt(root as DeleteToken);
                    }
                    break;

                case TimpCommandId.ENABLE:
                    EnterEnable_stmt(root as EnableToken);
                    WalkRoot(root.ChildToken);
                    ExitEnable_stmt(root as EnableToken);
                    break;

                case TimpCommandId.DISABLE:
                    EnterDisable_stmt(root as DisableToken);
                    WalkRoot(root.ChildToken);
                    ExitDisable_stmt(root as DisableToken);
                    break;

                case TimpCommandId.RESET:
                    EnterReset_stmt(root as ResetToken);
                    ExitReset_stmt(root as ResetToken);
                    break;

                case TimpCommandId.SETRELATIVE:
                    SetRelativeToken relativeToken = root as SetRelativeToken;
                    EnterSetrelative_stmt(relativeToken);

                    // Without a source no location is entered and no pairs are converted, so the
                    // builder finds no location and reports a missing target when the token has
                    // pairs.
                    if (relativeToken.IsSourceSet)
                    {
                        EnterLocation(relativeToken.LocationObject);

                        foreach (var keyPair in relativeToken.PropertyKeys)
                        {
                            ExitPropertyKeyPair(keyPair);
                        }
                    }

                    ExitSetrelative_stmt(root as SetRelativeToken);
                    break;

                case TimpCommandId.RAMP:
                    EnterRamp_stmt(root as RampToken);
                    WalkRoot(root.ChildToken);
                    ExitRamp_stmt(root as RampToken);
                    break;

                case TimpCommandId.SHUTDOWN_PREP:
                    EnterShutdownPrep_stmt(root as ShutdownPrepToken);
                    ExitShutdownPrep_stmt(root as ShutdownPrepToken);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// The location is entered before the child is walked, so pairs in the child are converted
        /// against it.
        /// </summary>
        void WalkObject(ObjectToken root)
        {
            EnterLocation(root);

            if (root.ChildToken != null)
            {
                WalkRoot(root.ChildToken);
            }
        }

        /// <summary>
        /// For a filter token the type is stored, pairs converted, the set-value builder run, and
        /// then the filter builder, whose command replaces the set value. Other tokens convert
        /// their pairs and run the set-value builder; any child is walked afterwards.
        /// </summary>
        void WalkProperty(ValueToken root)
        {
            if (root.HasFilters && root.IsFilterTypeToken)
            {
                EnterSetfilter_stmt(root);

                foreach (var keyPair in root.PropertyKeys)
                {
                    ExitPropertyKeyPair(keyPair);
                }

                ExitSetvaluefilter_stmt(root);


                ExitSetfilter_stmt(root);
            }
            else
            {
                foreach (var keyPair in root.PropertyKeys)
                {
                    ExitPropertyKeyPair(keyPair);
                }
                // A query names its property with no value, as a property list (one given a value
                // has it from the pair above).
                if (root.CommandId == TimpCommandId.GET && root.PropertyKeys.Count == 0)
                    ExitPropertyList(new List<PropertyKeyPair> { new PropertyKeyPair(root.CommandString, null) });
                ExitSetvaluefilter_stmt(root);
            }
            if (root.ChildToken != null)
            {
                WalkRoot(root.ChildToken);
            }
        }

        #endregion

        #endregion

    }
    
}
