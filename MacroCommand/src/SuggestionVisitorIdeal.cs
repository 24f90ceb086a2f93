/*
 * Turns a parsed, possibly incomplete command line into the ordered suggestion lists an editor
 * shows: an ANTLR visitor returns ICmdViewModel items, mostly multi-select choices with the typed
 * token selected. Each statement visitor first calls GenerateCommandSuggestionsAndSet, which
 * records _commandId, then visits its children and appends their results through AddSuggestion.
 * Children share state through fields: _locationStr from VisitLocation, _srcLocation and
 * _destLocation from model lookups, _filterType and _propertyList, so the order of visits changes
 * the result. Choices come from the room model via ModelWalker and reflection, limited by a
 * PlatformEditorCmdCapability for the platform and editor.
 */
using Antlr4.Runtime;
using Antlr4.Runtime.Misc;
using Antlr4.Runtime.Tree;
using Common.Converters;
using Common.Helpers;
using Common.Utahsystem;
using MacroCommand.CommandComposite;
using MacroCommand.ViewModel;
using Model;
using WelsaTro;
using RoomRWrappers;
using RoomRWrappers.Enumerations;
using RoomRWrappers.Helper;
using Slf;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Text;
using ZalviVio;

namespace MacroCommand
{
    /// <summary>
    /// VISTOR: VisitorSuggestions
    /// </summary>
    public class SuggestionVisitorIdeal : IdealCmdGrammarBaseVisitor<IEnumerable<ICmdViewModel>>
    {
        private const string SEMICOLON = ";";
        /// <summary>
        /// The text ANTLR gives the end-of-file token; a statement that starts with it has nothing
        /// typed yet, so VisitCommand_stmt offers the full command list.
        /// </summary>
        private const string EOF = "<EOF>";

        /// <summary>
        /// Used only to look up devices by id when labelling object leaves; while it is null,
        /// GetDeviceSpecificData returns null and leaves carry no device name, kind or index.
        /// </summary>
        private Kernel _kernel;
        /// <summary>
        /// Source of every location, property and macro choice; the parameterless constructor
        /// leaves it null, and most generators then return null instead of a list.
        /// </summary>
        private readonly Model.Interfaces.IRoomResources _roomModel;
        /// <summary>
        /// The full constructor sets this to the given reporter or a NullErrorReporter, so later
        /// ReportError calls need no null check; the parameterless constructor leaves it null.
        /// </summary>
        private IErrorReporter _errorReporter;
        private readonly Dictionary<string, Utils.LocationData> _locationData;
        /// <summary>
        /// Current command verb, written by GenerateCommandSuggestionsAndSet for any command other
        /// than Unknown and read by capability lookups, HaveRampCmd and the SetRelativeNode
        /// property filter; a statement whose verb is Unknown keeps the previous value.
        /// </summary>
        private TimpCommandId _commandId;
        /// <summary>
        /// Filter type chosen by the last set-filter statement; None means no type yet, which makes
        /// the key and value visitors fall back from filter properties to ordinary location
        /// properties.
        /// </summary>
        private FilterTypes _filterType;
        /// <summary>
        /// Decides which commands are allowed and what each command's nouns (location, route,
        /// filter) permit, such as groups on each side or several properties in one statement.
        /// </summary>
        private PlatformEditorCmdCapability _editorCapabilities;
        private readonly UtahPlatforms _platform;
        private readonly CmdEditorSupported _editor;
        /// <summary>
        /// Becomes true once a set-route statement has a route id and is not cleared by this class,
        /// so later key pairs seen by this visitor are treated as the route Mute parameter.
        /// </summary>
        private bool _isRoutingCommand;
        /// <summary>
        /// Consulted by IsPropertyAllowed to keep properties that may not be read or written out of
        /// the suggestions.
        /// </summary>
        private IPropertyPermissionStore _propertyPermissions;
        /// <summary>
        /// Starts as the shared null location whose HasLocation is false; route id, ramp, relative
        /// and value-filter visits overwrite it, and the crosspoint and filter type lists are
        /// derived from it.
        /// </summary>
        private Utils.LocationData _srcLocation = Utils.NullLocationData.GetInstance();
        /// <summary>
        /// Route destination; set only when the second route identifier names a known symbol, and
        /// both endpoints must have a location before route parameters are suggested.
        /// </summary>
        private Utils.LocationData _destLocation = Utils.NullLocationData.GetInstance();

        #region constructors

        /// <summary>
        /// Gives a usable default state: no room model or error reporter, no command, no filter
        /// type, no property list and the VCXC Standard capability set; the full constructor chains
        /// here and overwrites what it receives.
        /// </summary>
        public SuggestionVisitorIdeal()
        {
            this._roomModel = null;
            this._errorReporter = null;
            _locationStr = string.Empty;
            _commandId = TimpCommandId.Unknown;

            _filterType = FilterTypes.None;
            _propertyList = null;
            _editorCapabilities = new PlatformEditorCmdCapability(UtahPlatforms.VCXC, CmdEditorSupported.Standard);
            _locationData = new Dictionary<string, Utils.LocationData>();
            _propertyPermissions = new PropertyPermissions();
        }

        /// <summary>
        /// Binds the visitor to one room model and kernel; platform and editor fix both the
        /// capability set and the branches that test _platform and _editor.
        /// </summary>
        public SuggestionVisitorIdeal(Kernel kernel, Model.Interfaces.IRoomResources roomModel, IErrorReporter errReporter = null, UtahPlatforms platform = UtahPlatforms.VCXC, CmdEditorSupported editor = CmdEditorSupported.Standard)
            : this()
        {
            this._roomModel = roomModel;

            // A missing reporter is replaced so errors found while suggesting are dropped instead
            // of dereferencing null.
            if (errReporter == null)
            {
                this._errorReporter = new NullErrorReporter();
            }
            else
            {
                this._errorReporter = errReporter;
            }

            _kernel = kernel;
            // Rebuilt here because the chained constructor built it for the default platform and
            // editor.
            _editorCapabilities = new PlatformEditorCmdCapability(platform, editor);

            _platform = platform;
            _editor = editor;
        }

        #endregion

        /// <summary>
        /// Entry for one statement. A statement that failed to parse, or that starts with a
        /// semicolon or the end-of-file token, gets the whole command list; otherwise the matching
        /// statement visitor runs, and ANTLR's default aggregation in VisitChildren returns the
        /// result of the last child.
        /// </summary>
        public override IEnumerable<ICmdViewModel> VisitCommand_stmt(IdealCmdGrammarParser.Command_stmtContext context)
        {
            if (context.exception != null || context.start.Text == ";" || context.start.Text == EOF)
            {
                // Passing Unknown lists every allowed command without changing _commandId.
                return GenerateCommandSuggestionsAndSet(TimpCommandId.Unknown);
            }

            return base.VisitChildren(context);
        }

        /// <summary>
        /// Selects Wait and appends one decimal leaf for CMacroDelay.DelayTime seeded with the
        /// typed number; for "wait 250" the INTEGER text "250" seeds the leaf, and with no usable
        /// number the leaf keeps the property default.
        /// </summary>
        public override IEnumerable<ICmdViewModel> VisitWait_cmd(IdealCmdGrammarParser.Wait_cmdContext context)
        {
            var cmdSuggestions = GenerateCommandSuggestionsAndSet(TimpCommandId.Wait);

            var tu = this.GetTimeUnits(context);

            var str = string.Empty;
            var floatTime = context.FLOAT();
            var integerTime = context.INTEGER();

            // INTEGER is tried before FLOAT; IsErrorNode treats an absent token as an error, so a
            // statement without a number leaves str empty.
            if (!IsErrorNode(integerTime))
            {
                str = integerTime.GetText();
            }
            else if (!IsErrorNode(floatTime))
            {
                str = floatTime.GetText();
            }

            // When Wait is not allowed, cmdSuggestions is null and AddSuggestion hands that null
            // back, so the visitor returns null.
            return this.AddSuggestion(cmdSuggestions, GenerateDelayTimeSuggestions(str));
        }

        private TimeUnits GetTimeUnits(IdealCmdGrammarParser.Wait_cmdContext context)
        {
            return TimeUnits.ms;
        }

        /// <summary>
        /// Same pattern as Wait but for CMacroDelaySec.Delay as an unsigned 16-bit value; only an
        /// INTEGER token is read, so a FLOAT token seeds nothing and the leaf keeps its default.
        /// </summary>
        public override IEnumerable<ICmdViewModel> VisitWaitsec_cmd([NotNull] IdealCmdGrammarParser.Waitsec_cmdContext context)
        {
            var cmdSuggestions = GenerateCommandSuggestionsAndSet(TimpCommandId.WaitSec);
            var strValue = string.Empty;

            var integerValue = context.INTEGER();

            if (!IsErrorNode(integerValue))
            {
                strValue = integerValue.GetText();
            }

            return this.AddSuggestion(cmdSuggestions, GenerateDelaySecondsTimeSuggestions(strValue));
        }

        /// <summary>
        /// Restore takes no arguments, so the command list with Restore selected is the whole
        /// suggestion.
        /// </summary>
        public override IEnumerable<ICmdViewModel> VisitFactoryrest_stmt(IdealCmdGrammarParser.Factoryrest_stmtContext context)
        {
            return GenerateCommandSuggestionsAndSet(TimpCommandId.Restore);
        }

        /// <summary>
        /// Restart, like Restore, contributes only the selected command.
        /// </summary>
        public override IEnumerable<ICmdViewModel> VisitRestart_stmt([NotNull] IdealCmdGrammarParser.Restart_stmtContext context)
        {
            return GenerateCommandSuggestionsAndSet(TimpCommandId.Restart);
        }

        /// <summary>
        /// Delete accepts only a route id; its suggestions (route noun, inputs, outputs) follow the
        /// command list, and without a route id just the command is offered.
        /// </summary>
        public override IEnumerable<ICmdViewModel> VisitDelete_stmt(IdealCmdGrammarParser.Delete_stmtContext context)
        {
            var cmdSuggestions = GenerateCommandSuggestionsAndSet(TimpCommandId.Delete);

            if (context.routeid_stmt() != null)
            {
                cmdSuggestions = AddSuggestion(cmdSuggestions, this.Visit(context.routeid_stmt()));
            }

            return cmdSuggestions;
        }

        /// <summary>
        /// Enable takes either a route id or a location; with neither typed yet it offers both
        /// kinds of start at once, the route noun and the input-side locations.
        /// </summary>
        public override IEnumerable<ICmdViewModel> VisitEnable_stmt(IdealCmdGrammarParser.Enable_stmtContext context)
        {
            var cmdSuggestions = GenerateCommandSuggestionsAndSet(TimpCommandId.Enable);
            if (context.routeid_stmt() != null)
            {
                cmdSuggestions = AddSuggestion(cmdSuggestions, this.Visit(context.routeid_stmt()));
            }
            else if (context.location() != null)
            {
                cmdSuggestions = AddSuggestion(cmdSuggestions, this.Visit(context.location()));
            }
            else
            {
                // GenerateSetNouns returns a CmdMultiSelectData holding only the "route" noun, so
                // the cast succeeds and the noun is preselected.
                var setNoun = GenerateSetNouns() as CmdMultiSelectData;
                setNoun.SetSelected("route");
                cmdSuggestions = AddSuggestion(cmdSuggestions, setNoun);
                // The route noun capability is passed; for Enable with the default sourceLoc this
                // lists input locations, with groups when that capability allows them on the
                // source side.
                var cmdObject = GenerateLocationSuggestions(_roomModel, _commandId, _editorCapabilities.GetCommandNounCapabilty(_commandId, TimpCmdNouns.route));
                cmdSuggestions = AddSuggestion(cmdSuggestions, cmdObject);
            }

            return cmdSuggestions;
        }

        /// <summary>
        /// Same three-way choice as VisitEnable_stmt with Disable selected: route id, location, or
        /// the route noun plus input locations when neither has been typed.
        /// </summary>
        public override IEnumerable<ICmdViewModel> VisitDisable_stmt(IdealCmdGrammarParser.Disable_stmtContext context)
        {
            var cmdSuggestions = GenerateCommandSuggestionsAndSet(TimpCommandId.Disable);
            if (context.routeid_stmt() != null)
            {
                cmdSuggestions = AddSuggestion(cmdSuggestions, this.Visit(context.routeid_stmt()));
            }
            else if (context.location() != null)
            {
                cmdSuggestions = AddSuggestion(cmdSuggestions, this.Visit(context.location()));
            }
            else
            {
                var setNoun = GenerateSetNouns() as CmdMultiSelectData;
                setNoun.SetSelected("route");
                cmdSuggestions = AddSuggestion(cmdSuggestions, setNoun);
                var cmdObject = GenerateLocationSuggestions(_roomModel, _commandId, _editorCapabilities.GetCommandNounCapabilty(_commandId, TimpCmdNouns.route));
                cmdSuggestions = AddSuggestion(cmdSuggestions, cmdObject);
            }

            return cmdSuggestions;
        }

        /// <summary>
        /// Location must be visited before the property list, because VisitPropertyList reads the
        /// _locationStr that VisitLocation leaves behind and returns null when it is empty.
        /// </summary>
        public override IEnumerable<ICmdViewModel> VisitQuery_cmd(IdealCmdGrammarParser.Query_cmdContext context)
        {
            var cmdSuggestions = GenerateCommandSuggestionsAndSet(TimpCommandId.Query);
            cmdSuggestions = AddSuggestion(cmdSuggestions, this.Visit(context.location()));
            cmdSuggestions = AddSuggestion(cmdSuggestions, this.Visit(context.propertyList()));
            return cmdSuggestions;
        }

        /// <summary>
        /// Set is followed by a route, a location with values or a filter, or nothing yet; the last
        /// case offers the start of either form according to what the Set capabilities contain.
        /// </summary>
        public override IEnumerable<ICmdViewModel> VisitSet_statment(IdealCmdGrammarParser.Set_statmentContext context)
        {
            MyDebug.WriteLine("SuggestionVisitorIdeal", "VisitSet_statment", "enter");

            var cmdSuggestions = GenerateCommandSuggestionsAndSet(TimpCommandId.Set);
            if (context.setroute_stmt() != null)
            {
                cmdSuggestions = AddSuggestion(cmdSuggestions, this.Visit(context.setroute_stmt()));
            }
            else if (context.setvaluefilter_stmt() != null)
            {
                cmdSuggestions = AddSuggestion(cmdSuggestions, this.Visit(context.setvaluefilter_stmt()));
            }
            else
            {
                // Capabilities for the current command, keyed by noun; without a location noun
                // nothing follows the verb.
                var cmdCaps = _editorCapabilities.GetCommandCapabilities(_commandId);
                if (cmdCaps.ContainsKey(TimpCmdNouns.location))
                {
                    // When routes are also allowed, GenerateLocationSuggestions puts the route
                    // noun in front of the locations; otherwise genereateRoute is false and only
                    // locations appear.
                    if (cmdCaps.ContainsKey(TimpCmdNouns.route))
                    {
                        cmdSuggestions = AddSuggestion(cmdSuggestions, GenerateLocationSuggestions(_roomModel, _commandId, cmdCaps[TimpCmdNouns.location]));
                    }
                    else
                    {
                        cmdSuggestions = AddSuggestion(cmdSuggestions, GenerateLocationSuggestions(_roomModel, _commandId, cmdCaps[TimpCmdNouns.location], true, false));
                    }
                }
            }

            return cmdSuggestions;
        }

        /// <summary>
        /// Visits the location first so _locationStr is filled, then resolves it; with a resolved
        /// location it suggests values or properties, and because _commandId is SetRelativeNode,
        /// GenerateObjectPropertySuggestions lets through only the Gain property.
        /// </summary>
        public override IEnumerable<ICmdViewModel> VisitSetrelative_stmt([NotNull] IdealCmdGrammarParser.Setrelative_stmtContext context)
        {
            var cmdList = GenerateCommandSuggestionsAndSet(TimpCommandId.SetRelativeNode);

            cmdList = AddSuggestion(cmdList, this.Visit(context.location()));

            // Overwrites _srcLocation from the location just visited, so the branch below depends
            // on this statement and not on earlier ones.
            _srcLocation = ModelWalker.GetLocationData(this._roomModel, _locationStr);

            if (_srcLocation.HasLocation)
            {
                if (context.propertyValueList() != null)
                {
                    cmdList = AddSuggestion(cmdList, this.Visit(context.propertyValueList()));
                }
                else
                {
                    var propSuggestions = GeneratePropertySuggestions();
                    cmdList = AddSuggestion(cmdList, propSuggestions);
                }
            }
            else
            {
                // Unresolved location: suggestions are computed for whatever _locationStr
                // VisitLocation left, which is empty when the last segment was not found.
                var objSuggestions = GenerateObjectPropertySuggestions(_roomModel, _commandId, _locationStr, null);
                cmdList = AddSuggestion(cmdList, objSuggestions);
            }

            return cmdList;
        }

        /// <summary>
        /// Builds what follows "set route": the route id suggestions, then, once both endpoints are
        /// resolved, suggestions for each typed parameter and one final multi-select of the
        /// parameter kinds not yet used (route type, attenuation, Mute). VisitRouteid_stmt sets
        /// _srcLocation and _destLocation, so it must run before the endpoint test.
        /// </summary>
        public override IEnumerable<ICmdViewModel> VisitSetroute_stmt(IdealCmdGrammarParser.Setroute_stmtContext context)
        {
            IList<ICmdViewModel> suggestions = new List<ICmdViewModel>();

            // Each flag marks a parameter kind already present, so it is left out of the closing
            // list of remaining choices.
            bool needRouteType = false;
            bool needRouteGain = false;
            bool needRouteMute = false;

            if (context.routeid_stmt() != null)
            {
                suggestions = AddSuggestion(suggestions, this.Visit(context.routeid_stmt()));
                // Makes VisitPropertyKeyPair treat later key pairs as the route Mute parameter.
                _isRoutingCommand = true;
            }

            // Parameters only apply to a complete route; without both endpoints the route id
            // suggestions are returned alone.
            if (_srcLocation.HasLocation && _destLocation.HasLocation)
            {
                var route_parametersList = context.route_parameters();

                if (route_parametersList != null && route_parametersList.Count > 0)
                {
                    // Each parameter is a route type, a number or a key pair. Every route type is
                    // visited, but only the first number becomes attenuation and only the first
                    // key pair becomes Mute; a number after the first falls through to the key
                    // pair test.
                    for (int i = 0; i < route_parametersList.Count(); ++i)
                    {
                        if (route_parametersList[i].route_type() != null)
                        {
                            var routType = route_parametersList[i].route_type();
                            IEnumerable<ICmdViewModel> viewComponents = this.Visit(routType);
                            suggestions = AddSuggestion(suggestions, viewComponents);
                            needRouteType = true;
                        }

                        if (route_parametersList[i].numericValue() != null && !needRouteGain)
                        {
                            var numval = route_parametersList[i].numericValue();

                            if (numval != null)
                            {
                                ICmdViewModel suggValue = null;

                                var integerVal = numval.INTEGER();
                                var floatVal = numval.FLOAT();

                                // FLOAT is tried before INTEGER here, and either becomes a
                                // CCrosspoint.Attenuation decimal leaf; for "-6.5" the float text
                                // seeds the leaf, and with no readable number the default
                                // attenuation leaf is used.
                                if (!IsErrorNode(floatVal))
                                {
                                    suggValue = GenValueLeaf<decimal>(floatVal.GetText(), typeof(CCrosspoint), "Attenuation");
                                }
                                else if (!IsErrorNode(integerVal))
                                {
                                    suggValue = GenValueLeaf<decimal>(integerVal.GetText(), typeof(CCrosspoint), "Attenuation");
                                }
                                else
                                {
                                    suggValue = GenerateAntenuationValues();
                                }

                                suggestions = AddSuggestion(suggestions, suggValue);
                            }

                            needRouteGain = true;
                        }
                        else if (route_parametersList[i].propertyKeyPair() != null && !needRouteMute)
                        {
                            var prop = route_parametersList[i].propertyKeyPair();
                            suggestions = AddSuggestion(suggestions, this.Visit(prop));
                            needRouteMute = true;
                        }
                    }

                    // Collects the kinds still missing: route types, then attenuation, then Mute.
                    // With a route type and "-6" already typed, only Mute remains; with all three
                    // present the multi-select stays empty and AddSuggestion drops it.
                    var routeWhats = new CmdMultiSelectData();

                    if (!needRouteType)
                    {
                        // The crosspoint choices are copied in as possibilities rather than
                        // nested, so they sit side by side with attenuation and Mute in one list.
                        var defaultCP = this.GenerateCrosspointType(null).FirstOrDefault() as CmdMultiSelectData;

                        if (defaultCP != null)
                        {
                            routeWhats.AddPossibilities(defaultCP.PossibleValues);
                        }
                    }

                    if (!needRouteGain)
                    {
                        routeWhats.AddPossibilities(GenValueLeaf<decimal>("", typeof(CCrosspoint), "Attenuation") as AbstractCmdComponent);
                    }

                    if (!needRouteMute)
                    {
                        routeWhats.AddPossibilities(new PropertyLeaf("Mute") as AbstractCmdComponent);
                    }

                    suggestions = AddSuggestion(suggestions, routeWhats);
                }
                else
                {
                    // No parameters typed yet: every flag is still false, so all three kinds are
                    // offered.
                    var crossPointTypeSuggestions = this.GenerateCrosspointType(null);

                    var routeWhats = new CmdMultiSelectData();

                    if (!needRouteType)
                    {
                        var defaultCP = GenerateCrosspointType(null).FirstOrDefault() as CmdMultiSelectData;

                        if (defaultCP != null)
                        {
                            routeWhats.AddPossibilities(defaultCP.PossibleValues);
                        }
                    }

                    if (!needRouteGain)
                    {
                        routeWhats.AddPossibilities(GenValueLeaf<decimal>("", typeof(CCrosspoint), "Attenuation") as AbstractCmdComponent);
                    }

                    if (!needRouteMute)
                    {
                        routeWhats.AddPossibilities(new PropertyLeaf("Mute") as AbstractCmdComponent);
                    }

                    suggestions = AddSuggestion(suggestions, routeWhats);
                }
            }

            return suggestions;
        }

        /// <summary>
        /// Suggests both ends of a route: the route noun list, input locations with the first
        /// IDENTIFIER selected, and, once the source is known, output locations with the second
        /// selected and the source left out. Found names update _srcLocation and _destLocation;
        /// absent or unknown names are reported through _errorReporter.
        /// </summary>
        public override IEnumerable<ICmdViewModel> VisitRouteid_stmt(IdealCmdGrammarParser.Routeid_stmtContext context)
        {
            IList<ICmdViewModel> suggestions = new List<ICmdViewModel>();

            // The route noun capability must implement IMultiLocCapability, because its
            // GroupsInSrcLocation and GroupsInDestLocation are read below to decide whether groups
            // are listed on each side.
            var locationCap = _editorCapabilities.GetCommandNounCapabilty(_commandId, TimpCmdNouns.route) as IMultiLocCapability;

            // The noun list has the entry matching RouteId's description selected.
            var optionsForWhichSignal = GenerateSetNouns(TimpCommandId.RouteId) as CmdMultiSelectData;

            // For Set, the first slot also offers every location, because set can be followed by
            // either a route or a location.
            if (_commandId == TimpCommandId.Set)
            {
                var whichSignal = GenerateLocationSuggestions(_roomModel, _commandId, locationCap, false) as CmdMultiSelectData;
                optionsForWhichSignal.AddPossibilities(whichSignal.PossibleValues);
            }

            suggestions = AddSuggestion(suggestions, optionsForWhichSignal);

            var srcLocationToken = context.IDENTIFIER(0);

            // The full input list is built before the token is read, so an unknown name still
            // leaves every input on offer, only unselected.
            var inputGen = GenerateLocationInComponentOrder(_roomModel, ALL_LOGICAL_INPUTS, ALLDEVICERESOURCES, SystemPoolResourceType.None, locationCap.GroupsInSrcLocation);

            var sourceLocation = string.Empty;

            if (!IsErrorNode(srcLocationToken))
            {
                sourceLocation = srcLocationToken.GetText();

                // Only a name found in the model is selected and stored as the source; an unknown
                // name leaves _srcLocation as it was.
                if (ModelWalker.FindSymbol(_roomModel, sourceLocation))
                {
                    inputGen.SetSelected(sourceLocation);
                    _srcLocation = ModelWalker.GetLocationData(this._roomModel, sourceLocation);
                }
            }
            else
            {
                _errorReporter.ReportError("The Route command is missing an input channel");
            }

            suggestions = AddSuggestion(suggestions, inputGen);

            ICmdViewModel outputsVM = null;

            // Destination choices depend on a source; with none resolved, only the noun list and
            // inputs are returned.
            if (_srcLocation.HasLocation)
            {
                // Outputs named by ModelWalker.GenerateExclusionList for this source, plus the
                // source itself, are removed by display name, so the source's own name is left out
                // of the outputs.
                var exclusionList = new List<string>(ModelWalker.GenerateExclusionList(_roomModel, sourceLocation, ALL_LOGICAL_OUTPUTS, ALLDEVICERESOURCES, SystemPoolResourceType.None, locationCap.GroupsInDestLocation))
                    {
                        sourceLocation
                    };

                outputsVM = GenerateLocationInComponentOrder(_roomModel, ALL_LOGICAL_OUTPUTS, ALLDEVICERESOURCES, SystemPoolResourceType.None, locationCap.GroupsInDestLocation, exclusionList);

                var outputLocationToken = context.IDENTIFIER(1);

                if (!IsErrorNode(outputLocationToken))
                {
                    var outputLocation = outputLocationToken.GetText();
                    if (ModelWalker.FindSymbol(_roomModel, outputLocation))
                    {
                        outputsVM.SetSelected(outputLocation);
                        _destLocation = ModelWalker.GetLocationData(this._roomModel, outputLocation);
                    }
                    else
                    {
                        // Reports the unknown name with it substituted for {0}; the output list
                        // stays unselected and _destLocation unchanged.
                        _errorReporter.ReportError("ERROR: there is not output channel named {0}", outputLocation);
                    }
                }
                else
                {
                    _errorReporter.ReportError("ERROR: Missing output channel id.");
                }

                suggestions = AddSuggestion(suggestions, outputsVM);
            }

            return suggestions;
        }

        /// <summary>
        /// Route type suggestions are those of GenerateCrosspointType with the typed crosspoint
        /// token selected.
        /// </summary>
        public override IEnumerable<ICmdViewModel> VisitRoute_type(IdealCmdGrammarParser.Route_typeContext context)
        {
            return GenerateCrosspointType(context);
        }

        /// <summary>
        /// Handles "set &lt;location&gt; ...": visits the location, resolves it into _srcLocation,
        /// then chooses a follow-up. A filter location may take a filter statement, property values
        /// or a property list; any other resolved location takes property values or properties; an
        /// unresolved one gets the objects and properties at the partial path.
        /// </summary>
        public override IEnumerable<ICmdViewModel> VisitSetvaluefilter_stmt(IdealCmdGrammarParser.Setvaluefilter_stmtContext context)
        {
            IList<ICmdViewModel> suggestions = new List<ICmdViewModel>();

            suggestions = AddSuggestion(suggestions, this.Visit(context.location()));

            // The follow-up branches use this lookup, so the location must be visited first.
            _srcLocation = ModelWalker.GetLocationData(this._roomModel, _locationStr);

            if (_srcLocation.HasLocation)
            {
                if (this.IsFilterLocation(_srcLocation))
                {
                    if (context.setfilter_stmt() != null)
                    {
                        suggestions = AddSuggestion(suggestions, this.Visit(context.setfilter_stmt()));
                    }
                    else if (context.propertyValueList() != null)
                    {
                        suggestions = AddSuggestion(suggestions, this.Visit(context.propertyValueList()));
                    }
                    else
                    {
                        var propSuggestions = GeneratePropertySuggestions();
                        suggestions = AddSuggestion(suggestions, propSuggestions);
                    }
                }
                else if (context.propertyValueList() != null)
                {
                    suggestions = AddSuggestion(suggestions, this.Visit(context.propertyValueList()));
                }
                else
                {
                    var propSuggestions = GeneratePropertySuggestions();
                    suggestions = AddSuggestion(suggestions, propSuggestions);
                }
            }
            else
            {
                var objSuggestions = GenerateObjectPropertySuggestions(_roomModel, _commandId, _locationStr, null);
                suggestions = AddSuggestion(suggestions, objSuggestions);
            }

            return suggestions;
        }

        [Flags]
        enum WhichRoutables
        {
            None = 0,
            Input = 1,
            Output = 2,
            InputAndOutput = Input + Output,
        }

        private readonly Dictionary<WhichRoutables, LogicalComponentType> _mapRoutablesToLogicalCompType = new Dictionary<WhichRoutables, LogicalComponentType>()
            {
                { WhichRoutables.None, LogicalComponentType.None },
                { WhichRoutables.Input, ALL_LOGICAL_INPUTS },
                { WhichRoutables.Output, ALL_LOGICAL_OUTPUTS },
                { WhichRoutables.InputAndOutput, ALL_COMPONENT_TYPES },
            };

        private readonly Dictionary<WhichRoutables, ModelResourceType> _mapRoutablesToDeviceResourceTypes = new Dictionary<WhichRoutables, ModelResourceType>()
            {
                { WhichRoutables.None, ModelResourceType.None },
                { WhichRoutables.Input, ALLDEVICERESOURCES },
                { WhichRoutables.Output, ALLDEVICERESOURCES },
                { WhichRoutables.InputAndOutput, ALLDEVICERESOURCES },
            };

        private readonly static List<string> _propertiesToExclude = new List<string>()
        {
            "RoomLocationID",
            "LocationID",
            "ID",
            "Name",
            "Message",
            "SuccessStatus",
            "GroupType",
            "GroupName",
            "GroupID",
            "Type",
            "Bypass",
        };

        /// <summary>
        /// Sets the display order of location suggestions; GenerateLocationInComponentOrder walks
        /// these pairs in sequence, so moving a pair moves its items in the list the user sees.
        /// Pairs whose logical type is None are not queried by logical type but handled by a switch
        /// on the RoutableType, which adds device resources or gating groups.
        /// </summary>
        private readonly List<Tuple<LogicalComponentType, RoutableType>> _resrouceListOrder = new List<Tuple<LogicalComponentType, RoutableType>>
            {
                new Tuple<LogicalComponentType, RoutableType>(LogicalComponentType.SampleRate, RoutableType.SampleRate),
                new Tuple<LogicalComponentType, RoutableType>(LogicalComponentType.Global, RoutableType.Global),
                new Tuple<LogicalComponentType, RoutableType>(LogicalComponentType.TSC, RoutableType.TSC),
                new Tuple<LogicalComponentType, RoutableType>(LogicalComponentType.InterDasp, RoutableType.InterDasp),
                new Tuple<LogicalComponentType, RoutableType>(LogicalComponentType.LevelMeter, RoutableType.AudioLevelMeter),
                new Tuple<LogicalComponentType, RoutableType>(LogicalComponentType.InputAudio, RoutableType.AudioInput),
                new Tuple<LogicalComponentType, RoutableType>(LogicalComponentType.DanteDSP, RoutableType.DanteDSP),
                new Tuple<LogicalComponentType, RoutableType>(LogicalComponentType.DanteInput, RoutableType.DanteInput),
                new Tuple<LogicalComponentType, RoutableType>(LogicalComponentType.BeamTrackOut, RoutableType.BeamTrackerOut),
                new Tuple<LogicalComponentType, RoutableType>(LogicalComponentType.CTBeamTrackOut, RoutableType.CTBeamTrackerOut),
                new Tuple<LogicalComponentType, RoutableType>(LogicalComponentType.HPF, RoutableType.HPF),
                new Tuple<LogicalComponentType, RoutableType>(LogicalComponentType.Matrix, RoutableType.Matrix),
                new Tuple<LogicalComponentType, RoutableType>(LogicalComponentType.CTDBeamTrackOut, RoutableType.CTDBeamTrackerOut),
                new Tuple<LogicalComponentType, RoutableType>(LogicalComponentType.OutputAudio, RoutableType.AudioOutput),
                new Tuple<LogicalComponentType, RoutableType>(LogicalComponentType.CTSpeakerOut, RoutableType.CTSpeakerOut),
                new Tuple<LogicalComponentType, RoutableType>(LogicalComponentType.Room, RoutableType.Room),
                new Tuple<LogicalComponentType, RoutableType>(LogicalComponentType.AECMeter, RoutableType.AECMeter),
                new Tuple<LogicalComponentType, RoutableType>(LogicalComponentType.DanteOutput, RoutableType.DanteOutput),
                new Tuple<LogicalComponentType, RoutableType>(LogicalComponentType.PreHPFOutput, RoutableType.PreHPFOutput),
                new Tuple<LogicalComponentType, RoutableType>(LogicalComponentType.CTGlobal, RoutableType.CTGlobal),
                new Tuple<LogicalComponentType, RoutableType>(LogicalComponentType.SpeakerOut, RoutableType.SpeakerOut),
                new Tuple<LogicalComponentType, RoutableType>(LogicalComponentType.Filter, RoutableType.Filter),
                new Tuple<LogicalComponentType, RoutableType>(LogicalComponentType.DSP, RoutableType.DSP),
                new Tuple<LogicalComponentType, RoutableType>(LogicalComponentType.None, RoutableType.Gating),
                new Tuple<LogicalComponentType, RoutableType>(LogicalComponentType.None, RoutableType.Mix),
                new Tuple<LogicalComponentType, RoutableType>(LogicalComponentType.None, RoutableType.GatingGroup),
            };

        private const RoutableType _allOutputRouteableTypes = RoutableType.AudioOutput | RoutableType.SpeakerOut | RoutableType.DanteOutput | RoutableType.CTSpeakerOut | RoutableType.CTDBeamTrackerOut;
        private const RoutableType _allInputRoutableTypes = (RoutableType)63;
        /// <summary>
        /// Mask used when every routable location is listed (Set and the default case of
        /// GenerateLocationSuggestions); an ordered entry with a logical type is included only when
        /// all of its bits are set here.
        /// </summary>
        private const LogicalComponentType _allRoutableComponentTypes = unchecked((LogicalComponentType)4162846719);
        private const LogicalComponentType ALL_COMPONENT_TYPES = unchecked((LogicalComponentType)4162846719);
        private const LogicalComponentType ALL_COMPONENT_TYPES_NO_DANTE = unchecked((LogicalComponentType)4162846335);
        /// <summary>
        /// Mask for input-side lists: route sources and Enable or Disable with sourceLoc true.
        /// </summary>
        private const LogicalComponentType ALL_LOGICAL_INPUTS = unchecked((LogicalComponentType)1745589423);
        /// <summary>
        /// Mask for output-side lists: route destinations and Enable or Disable with sourceLoc
        /// false.
        /// </summary>
        private const LogicalComponentType ALL_LOGICAL_OUTPUTS = unchecked((LogicalComponentType)2417257296);
        private const LogicalComponentType ALL_LOGICAL_INPUT_NO_DANTE = unchecked((LogicalComponentType)1745589295);
        private const LogicalComponentType ALL_LOGICAL_OUTPUT_NO_DANTE = unchecked((LogicalComponentType)2417257040);
        private const ModelResourceType ALLDEVICERESOURCES = ModelResourceType.AudioDeviceResource | ModelResourceType.VideoDeviceResource; // 1 and 2
        private const SystemPoolResourceType _systemPoolTypes = SystemPoolResourceType.GatingGroup;

        /// <summary>
        /// Walks the dotted IDENTIFIER chain of a location, growing _locationStr a segment at a
        /// time; each prefix found in the model adds a multi-select with that segment selected. The
        /// first found segment gets the top-level location list, a segment that makes the path a
        /// filter gets the parent's filter collection, and any other gets the parent's properties
        /// and objects. A segment not found resets _locationStr to empty and the builder to the
        /// last good prefix.
        /// </summary>
        public override IEnumerable<ICmdViewModel> VisitLocation(IdealCmdGrammarParser.LocationContext context)
        {
            var strIdString = string.Empty;

            IList<ICmdViewModel> suggestions = new List<ICmdViewModel>();
            ICmdViewModel suggestion = null;

            // IDENTIFIER() returns the matched terminals; an empty result means the location was
            // not typed at all, handled by the final else.
            if (context.IDENTIFIER() != null && context.IDENTIFIER().Count() > 0)
            {
                var fullLocation = new StringBuilder();

                var firstLocation = string.Empty;

                for (int i = 0; i < context.IDENTIFIER().Count(); i++)
                {
                    var identifier = context.IDENTIFIER(i);

                    if (!IsErrorNode(identifier))
                    {
                        var identifierStr = identifier.GetText();

                        // Taken before appending, so strIdString is the parent path of this
                        // segment, the place whose children are listed when it is selected.
                        strIdString = fullLocation.ToString();

                        if (i == 0)
                        {
                            fullLocation.Append(identifierStr);
                        }
                        else
                        {
                            // Example: "Room.Mic1.Gain" builds "Room", then "Room.Mic1", then
                            // "Room.Mic1.Gain", each looked up with FindSymbol.
                            fullLocation.AppendFormat(".{0}", identifierStr);
                        }

                        _locationStr = fullLocation.ToString();

                        if (ModelWalker.FindSymbol(_roomModel, _locationStr))
                        {
                            // Checks firstLocation rather than i == 0, so the top-level list
                            // belongs to the first segment that resolves, even if segments before
                            // it were unreadable or not found.
                            if (string.IsNullOrWhiteSpace(firstLocation))
                            {
                                var locationCapabilities = _editorCapabilities.GetCommandNounCapabilty(_commandId, TimpCmdNouns.location);
                                var routeCapabilities = _editorCapabilities.GetCommandNounCapabilty(_commandId, TimpCmdNouns.route);

                                MyDebug.WriteLine("SuggestionVisitorIdeal", "VisitLocation", string.Format("location capacities found? {0}. route capacities found? {1}", locationCapabilities != null, routeCapabilities != null));

                                // A non-null route capability puts the route noun into the
                                // top-level list as well.
                                suggestion = GenerateLocationSuggestions(_roomModel, _commandId, locationCapabilities, true, routeCapabilities != null);

                                MyDebug.WriteLine("SuggestionVisitorIdeal", "VisitLocation", "Setting Selected symbol " + identifierStr);

                                suggestion.SetSelected(identifierStr);

                                firstLocation = identifierStr;
                            }
                            else if (IsFilterLocation(_roomModel, _locationStr))
                            {
                                suggestion = GenerateObjectsOfTypeSuggestion(this._roomModel, strIdString, typeof(ObservableCollection<WFilter>));

                                suggestion.SetSelected(identifierStr);
                            }
                            else
                            {
                                suggestion = GeneratePropertySuggestionsLimitByEditor(_roomModel, _commandId, strIdString, _propertyList, true);
                                suggestion.SetSelected(identifierStr);
                            }

                            suggestions = AddSuggestion(suggestions, suggestion);
                        }
                        else
                        {
                            // Example: for "Room.Mic1.Xyz", Xyz is not found, so _locationStr
                            // becomes empty and the builder goes back to "Room.Mic1"; a later
                            // readable segment would be tried against that prefix.
                            _locationStr = string.Empty;
                            fullLocation.Clear();
                            fullLocation.Append(strIdString);
                        }
                    }
                }

                // there is not object with this location don't return something random
                if (string.IsNullOrWhiteSpace(_locationStr))
                {
                    // Reached when no full path resolved; _locationStr is empty here, and when
                    // that lookup yields no type (null) the top-level location list is used
                    // instead.
                    suggestion = GenerateObjectPropertySuggestions(_roomModel, _commandId, _locationStr, _propertyList);

                    if (suggestion == null)
                    {
                        suggestion = GenerateLocationSuggestions(_roomModel, _commandId, _editorCapabilities.GetCommandNounCapabilty(_commandId, TimpCmdNouns.location));
                    }

                    suggestions = AddSuggestion(suggestions, suggestion);
                }
            }
            else
            {
                // With no identifiers, the _locationStr from an earlier visit decides: a filter
                // location offers filter objects through the Set filter capability, anything else
                // the top-level locations for the current command.
                if (this.HaveFilterLocation(_locationStr))
                {
                    suggestion = GenerateFilterObjects(this._roomModel, this._editorCapabilities.GetCommandNounCapabilty(TimpCommandId.Set, TimpCmdNouns.filter));
                }
                else
                {
                    suggestion = this.GenerateLocationSuggestions(_roomModel, _commandId, _editorCapabilities.GetCommandNounCapabilty(_commandId, TimpCmdNouns.location));
                }

                suggestions = AddSuggestion(suggestions, suggestion);
            }

            return suggestions;
        }

        /// <summary>
        /// Handles the filter part of a set statement. A readable filter keyword is selected among
        /// the location's suggestions; then NONE_TOK offers the filter types with None selected, a
        /// filter type name stores it in _filterType and offers its types and properties, and
        /// nothing readable offers the type list alone.
        /// </summary>
        public override IEnumerable<ICmdViewModel> VisitSetfilter_stmt(IdealCmdGrammarParser.Setfilter_stmtContext context)
        {
            IList<ICmdViewModel> suggestions = new List<ICmdViewModel>();

            if (!this.IsErrorNode(context.FILTERTYPE_TOK()))
            {
                var typeOfFilter = this.GenerateObjectPropertySuggestions(_roomModel, _commandId, _locationStr, _propertyList);
                typeOfFilter.SetSelected(context.FILTERTYPE_TOK().GetText());

                suggestions = this.AddSuggestion(suggestions, typeOfFilter);
            }

            if (context.NONE_TOK() != null)
            {
                _filterType = FilterTypes.None;
                // Assigning a new list replaces the suggestions, including the filter keyword list
                // added above, so after none only the filter type choices are returned.
                suggestions = new List<ICmdViewModel>(GenerateFilterTypes(FilterTypes.None, _roomModel, _srcLocation, _editorCapabilities));
            }
            else if (!IsErrorNode(context.IDENTIFIER()))
            {
                // The typed name is converted to FilterTypes by EnumDescription.ValueOf, and the
                // stored value steers VisitPropertyKeyPair and VisitPropertyValue toward this
                // filter's properties.
                _filterType = EnumDescription.ValueOf<FilterTypes>(context.IDENTIFIER().GetText());
                suggestions = this.AddSuggestion(suggestions, GenerateFilterTypes(_filterType, _roomModel, _srcLocation, _editorCapabilities));

                if (context.propertyValueList() != null)
                {
                    suggestions = this.AddSuggestion(suggestions, this.Visit(context.propertyValueList()));
                }
                else
                {
                    // No property pairs yet: lists the filter type's properties minus those
                    // already named in _propertyList.
                    suggestions = this.AddSuggestion(suggestions, GenerateFilterPropertySuggestionsByFilterType(_filterType, _propertyList));
                }
            }
            else
            {
                suggestions = this.AddSuggestion(suggestions, GenerateFilterTypes(FilterTypes.None, _roomModel, _srcLocation, _editorCapabilities));
            }

            return suggestions;
        }

        /// <summary>
        /// Selects Ramp, visits the location, resolves it into _srcLocation and, when it resolves,
        /// visits the property values; since _commandId is now Ramp, those pairs are matched
        /// against CRamp properties rather than the location's own.
        /// </summary>
        public override IEnumerable<ICmdViewModel> VisitRamp_stmt([NotNull] IdealCmdGrammarParser.Ramp_stmtContext context)
        {
            var cmdSuggestions = GenerateCommandSuggestionsAndSet(TimpCommandId.Ramp);

            cmdSuggestions = AddSuggestion(cmdSuggestions, this.Visit(context.location()));

            _srcLocation = ModelWalker.GetLocationData(this._roomModel, _locationStr);

            if (_srcLocation.HasLocation)
            {
                cmdSuggestions = AddSuggestion(cmdSuggestions, this.Visit(context.propertyValueList()));
            }

            return cmdSuggestions;
        }

        /// <summary>
        /// Wraps each PropertyInfo in a PropertyLeaf and returns them as one multi-select sorted by
        /// DisplayName, so the order does not depend on reflection order.
        /// </summary>
        private ICmdViewModel GeneratePropertySuggestionsFromList(IEnumerable<PropertyInfo> propertyList)
        {
            var properties = new List<AbstractCmdComponent>();

            foreach (var item in propertyList)
            {
                properties.Add(new PropertyLeaf(item));
            }

            var propOption = new CmdMultiSelectData();
            propOption.AddPossibilities(properties.OrderBy(o => o.DisplayName));

            return propOption;
        }

        /// <summary>
        /// Suggests the name and value for one key=value pair, choosing where property names come
        /// from in this order: a filter location with a filter type set uses that filter's
        /// properties, Ramp uses CRamp, a routing command uses Mute, and otherwise the name must be
        /// a valid property at _locationStr. Accepted names go into _propertyList so later lists
        /// leave them out; an unreadable name makes the visitor offer the candidate lists instead.
        /// </summary>
        public override IEnumerable<ICmdViewModel> VisitPropertyKeyPair(IdealCmdGrammarParser.PropertyKeyPairContext context)
        {
            IList<ICmdViewModel> suggestions = new List<ICmdViewModel>();
            var keyPairIdToken = context.IDENTIFIER();

            if (!IsErrorNode(keyPairIdToken))
            {
                var identifierStr = keyPairIdToken.GetText();

                if (this.HaveFilterLocation(_locationStr) && _filterType != FilterTypes.None)
                {
                    var filterLocationsToDisplay = GenerateFilterPropertySuggestionsByFilterType(_filterType, _propertyList);
                    filterLocationsToDisplay.SetSelected(identifierStr);
                    suggestions = this.AddSuggestion(suggestions, filterLocationsToDisplay);

                    suggestions = this.AddSuggestion(suggestions, this.Visit(context.propertyValue()));
                    // Added only after the list above was built, so the typed name was still among
                    // its possibilities and could be selected.
                    AddToPropertyList(identifierStr);
                }
                else if (this.HaveRampCmd())
                {
                    var rampProperties = GeneratePropertySuggestionsFromList(GenerateRampProperties());
                    rampProperties.SetSelected(identifierStr);
                    suggestions = this.AddSuggestion(suggestions, rampProperties);
                    suggestions = this.AddSuggestion(suggestions, this.Visit(context.propertyValue()));
                    AddToPropertyList(identifierStr);
                }
                else if (this._isRoutingCommand)
                {
                    // Route parameters support only Mute, so the name list is that single property
                    // and the value is an EOnOff leaf seeded from the value text.
                    if (context.IDENTIFIER() != null)
                    {
                        identifierStr = context.IDENTIFIER().GetText();

                        var crossPointMute = GenerateRouteMuteProperty(_platform, identifierStr);
                        suggestions = AddSuggestion(suggestions, crossPointMute);
                    }

                    if (context.propertyValue() != null)
                    {
                        var crossPointMuteValues = GenerateRouteMuteValues(context.propertyValue().GetText());
                        suggestions = AddSuggestion(suggestions, crossPointMuteValues);
                    }
                }
                else if (ModelWalker.ValidatePropertyName(_roomModel, _locationStr, identifierStr))
                {
                    // Reached only when the name is a valid property at this location; an unknown
                    // name yields no suggestions for the pair.
                    var remainingLocationsToDisplay = GeneratePropertySuggestions();
                    MyDebug.WriteLine("SuggestionVisitorIdeal", "VisitPropertyKeyPair", "Setting Selected Symbol " + identifierStr);

                    remainingLocationsToDisplay.SetSelected(identifierStr);

                    suggestions = this.AddSuggestion(suggestions, remainingLocationsToDisplay);

                    suggestions = this.AddSuggestion(suggestions, this.Visit(context.propertyValue()));
                    // add the prop we are setting to the list of properties that we have hit
                    AddToPropertyList(identifierStr);
                }
            }
            else
            {
                // Unreadable name: each matching context contributes its candidate list, so
                // several lists may appear when more than one condition holds.
                if (this.IsSetFilter())
                {
                    var filterPropertyList = GenerateFilterPropertySuggestionsByFilterType(_filterType, _propertyList);
                    suggestions = this.AddSuggestion(suggestions, filterPropertyList);
                }

                if (this.HaveRampCmd())
                {
                    // Ramp starts a fresh property list here, so every CRamp property except the
                    // global exclusions is offered and names gathered earlier no longer exclude
                    // anything.
                    _propertyList = new List<string>();
                    var rampSuggestions = GeneratePropertySuggestionsFromList(
                        ModelWalker.GetPropertiesForType(typeof(CRamp),
                        ModelWalker.PropertiesToExclude.Union(_propertyList).Distinct()));

                    suggestions = this.AddSuggestion(suggestions, rampSuggestions);
                }

                if (this._isRoutingCommand)
                {
                    var identifierStr = string.Empty;

                    if (context != null)
                    {
                        if (context.IDENTIFIER() != null)
                        {
                            identifierStr = context.IDENTIFIER().GetText();

                            var crossPointMute = GenerateRouteMuteProperty(_platform, identifierStr);
                            suggestions = AddSuggestion(suggestions, crossPointMute);
                        }

                        if (context.propertyValue() != null)
                        {
                            var crossPointMuteValues = GenerateRouteMuteValues(context.propertyValue().GetText());
                            suggestions = AddSuggestion(suggestions, crossPointMuteValues);
                        }
                    }
                }
            }

            return suggestions;
        }

        /// <summary>
        /// CRamp properties minus ModelWalker.PropertiesToExclude and the names already used in
        /// _propertyList.
        /// </summary>
        private IEnumerable<PropertyInfo> GenerateRampProperties()
        {
            IList<string> properties = null;
            if (_propertyList != null)
            {
                properties = ModelWalker.PropertiesToExclude.Union(_propertyList).Distinct().ToList();
            }
            else
            {
                properties = new List<string>(ModelWalker.PropertiesToExclude);
            }
            return ModelWalker.GetPropertiesForType(typeof(CRamp), properties);
        }

        /// <summary>
        /// True when _locationStr is a filter and a filter type has been chosen, the state in which
        /// property names come from the filter type.
        /// </summary>
        private bool IsSetFilter()
        {
            return HaveFilterLocation(_locationStr) && _filterType != FilterTypes.None;
        }

        /// <summary>
        /// Builds the value suggestion for the value half of a key pair, reading the property name
        /// from the parent pair. The source follows the key's priority: filter value, CRamp
        /// property for Ramp, else the property at _locationStr. Typed INTEGER, FLOAT or IDENTIFIER
        /// text seeds the leaf; with none, an empty seed gives the property's default.
        /// </summary>
        public override IEnumerable<ICmdViewModel> VisitPropertyValue(IdealCmdGrammarParser.PropertyValueContext context)
        {
            ICmdViewModel suggestion = null;

            var parentContext = context.Parent as IdealCmdGrammarParser.PropertyKeyPairContext;

            // The value is only meaningful under a key pair; any other parent is reported and null
            // returned, which AddSuggestion ignores.
            if (parentContext == null)
            {
                _errorReporter.ReportError("[SuggestionVisitor][VisitPropertyValue] In EnterPropertyValue and parent PropertyKeyPairContext is null.");
                return null;
            }

            IList<ICmdViewModel> suggestions = new List<ICmdViewModel>();

            // No child tokens means the value was not typed yet, so an unseeded value leaf for the
            // named property is offered.
            if (context.children == null && !this.IsErrorNode(parentContext.IDENTIFIER()))
            {
                if (this.HaveRampCmd())
                {
                    suggestion = this.GenValueForPropertyOnType(typeof(CRamp), parentContext.IDENTIFIER().GetText(), string.Empty);
                    suggestions = AddSuggestion(suggestions, suggestion);
                }
                else
                {
                    suggestion = GeneratePropertyValue(_roomModel, _locationStr, parentContext.IDENTIFIER().GetText(), string.Empty, _editor);
                    MyDebug.WriteLine("SuggestionVisitorIdeal", "VisitPropertyValue", "adding suggestion " + suggestion);
                    suggestions = AddSuggestion(suggestions, suggestion);
                }
            }
            else
            {
                var identifier = context.IDENTIFIER();
                if (context.numericValue() != null)
                {
                    var integerValue = context.numericValue().INTEGER();
                    var floatValue = context.numericValue().FLOAT();

                    // INTEGER is tried before FLOAT; for "Gain=3" the text "3" seeds the leaf,
                    // which for a numeric property GenValueLeaf converts and limits.
                    if (!IsErrorNode(integerValue))
                    {
                        if (this.HaveFilterLocation(_locationStr))
                        {
                            suggestion = GenerateFilterPropertyValue(_filterType, parentContext.IDENTIFIER().GetText(), integerValue.GetText(), _editor);
                            suggestions = AddSuggestion(suggestions, suggestion);
                        }
                        else if (HaveRampCmd())
                        {
                            suggestion = this.GenValueForPropertyOnType(typeof(CRamp), parentContext.IDENTIFIER().GetText(), integerValue.GetText(), _editor);
                            suggestions = this.AddSuggestion(suggestions, suggestion);
                        }
                        else
                        {
                            suggestion = GeneratePropertyValue(_roomModel, _locationStr, parentContext.IDENTIFIER().GetText(), integerValue.GetText(), _editor);
                            suggestions = AddSuggestion(suggestions, suggestion);
                        }
                    }
                    else if (!IsErrorNode(floatValue))
                    {
                        if (this.HaveFilterLocation(_locationStr))
                        {
                            suggestion = GenerateFilterPropertyValue(_filterType, parentContext.IDENTIFIER().GetText(), floatValue.GetText());
                            suggestions = AddSuggestion(suggestions, suggestion);
                        }
                        else if (HaveRampCmd())
                        {
                            suggestion = this.GenValueForPropertyOnType(typeof(CRamp), parentContext.IDENTIFIER().GetText(), floatValue.GetText(), _editor);
                            suggestions = this.AddSuggestion(suggestions, suggestion);
                        }
                        else
                        {
                            suggestion = GeneratePropertyValue(_roomModel, _locationStr, parentContext.IDENTIFIER().GetText(), floatValue.GetText(), _editor);
                            suggestions = AddSuggestion(suggestions, suggestion);
                        }
                    }
                }
                else if (!IsErrorNode(identifier))
                {
                    // A word value such as ON or true is passed through as text; enum leaves
                    // select it by name, and numeric leaves map "true" to the maximum and "false"
                    // to the minimum.
                    if (this.HaveFilterLocation(_locationStr) && _filterType != FilterTypes.None)
                    {
                        suggestion = GenerateFilterPropertyValue(_filterType, parentContext.IDENTIFIER().GetText(), identifier.GetText());
                        suggestions = AddSuggestion(suggestions, suggestion);
                    }
                    else if (HaveRampCmd())
                    {
                        suggestion = this.GenValueForPropertyOnType(typeof(CRamp), parentContext.IDENTIFIER().GetText(), identifier.GetText(), _editor);
                        suggestions = this.AddSuggestion(suggestions, suggestion);
                    }
                    else
                    {
                        suggestion = GeneratePropertyValue(_roomModel, _locationStr, parentContext.IDENTIFIER().GetText(), identifier.GetText(), _editor);
                        suggestions = AddSuggestion(suggestions, suggestion);
                    }
                }
                else
                {
                    // A value node with unreadable tokens falls back to an empty seed, the same
                    // result as an untyped value.
                    if (this.HaveFilterLocation(_locationStr) && _filterType != FilterTypes.None)
                    {
                        suggestion = GenerateFilterPropertyValue(_filterType, parentContext.IDENTIFIER().GetText(), string.Empty, _editor);
                        suggestions = AddSuggestion(suggestions, suggestion);
                    }
                    else if (HaveRampCmd())
                    {
                        suggestion = this.GenValueForPropertyOnType(typeof(CRamp), parentContext.IDENTIFIER().GetText(), string.Empty);
                        suggestions = this.AddSuggestion(suggestions, suggestion);
                    }
                    else
                    {
                        suggestion = GeneratePropertyValue(_roomModel, _locationStr, parentContext.IDENTIFIER().GetText(), string.Empty, _editor);
                        suggestions = AddSuggestion(suggestions, suggestion);
                    }
                }
            }

            return suggestions;
        }

        /// <summary>
        /// Looks up a public property by name on parentType through reflection and builds its value
        /// leaf; returns null when no such property exists. The toggle form of an enum is used only
        /// for the Advanced editor on a property with the togglable attribute.
        /// </summary>
        private ICmdViewModel GenValueForPropertyOnType(Type parentType, string propertyName, string initialValue, CmdEditorSupported editor = CmdEditorSupported.Advanced)
        {
            PropertyInfo prop = parentType.GetProperty(propertyName);
            if (prop != null)
            {
                return GenValueForType(prop.PropertyType, parentType, propertyName, initialValue, SuggestionGenerator.HasTogglableAttribute(prop) && CmdEditorSupported.Advanced == editor);
            }

            return null;
        }

        /// <summary>
        /// Handles the property names of a query. Returns null when no location resolved. Each
        /// readable name gets its own property list with that name selected and is then recorded,
        /// and a further open list is added when the capability allows multiple properties.
        /// </summary>
        public override IEnumerable<ICmdViewModel> VisitPropertyList(IdealCmdGrammarParser.PropertyListContext context)
        {
            if (string.IsNullOrWhiteSpace(_locationStr))
            {
                return null;
            }

            ICmdViewModel suggestion = null;
            IList<ICmdViewModel> suggestions = new List<ICmdViewModel>();

            if (context.IDENTIFIER().Count() > 0)
            {
                foreach (var identifier in context.IDENTIFIER())
                {
                    if (!IsErrorNode(identifier))
                    {
                        // Built before the name is recorded, so it still contains the name, while
                        // for non-Ideal editors names from earlier entries are left out. For
                        // "query Mic1 Gain Mute" the first list holds Gain selected and the second
                        // excludes Gain with Mute selected.
                        suggestion = GeneratePropertySuggestions();
                        suggestion.SetSelected(identifier.GetText());
                        AddToPropertyList(identifier.GetText());
                        suggestions = AddSuggestion(suggestions, suggestion);
                    }
                }

                // Filter locations are governed by the filter noun capability, others by the
                // location noun.
                ICommandCapability locationCapability = null;
                if (IsFilterLocation(_roomModel, _locationStr))
                {
                    locationCapability = _editorCapabilities.GetCommandNounCapabilty(_commandId, TimpCmdNouns.filter);
                }
                else
                {
                    locationCapability = _editorCapabilities.GetCommandNounCapabilty(_commandId, TimpCmdNouns.location);
                }

                if (locationCapability != null && locationCapability.AllowMultipleProperties)
                {
                    suggestion = GeneratePropertySuggestions();
                    suggestions = AddSuggestion(suggestions, suggestion);
                }
            }
            else
            {
                suggestion = GeneratePropertySuggestions();
                suggestions = AddSuggestion(suggestions, suggestion);
            }

            return suggestions;
        }

        /// <summary>
        /// Visits every key pair in order and then decides whether to offer another property. A set
        /// filter offers the remaining filter properties, Ramp offers remaining CRamp properties,
        /// and other commands offer the remaining location properties. Returns null when no
        /// location resolved.
        /// </summary>
        public override IEnumerable<ICmdViewModel> VisitPropertyValueList(IdealCmdGrammarParser.PropertyValueListContext context)
        {
            if (string.IsNullOrWhiteSpace(_locationStr))
            {
                return null;
            }

            IList<ICmdViewModel> suggestions = new List<ICmdViewModel>();

            foreach (var propKeyPair in context.propertyKeyPair())
            {
                IEnumerable<ICmdViewModel> remainingProperties = this.Visit(propKeyPair);
                suggestions = AddSuggestion(suggestions, remainingProperties);
            }

            var capabilities = _editorCapabilities.GetCommandCapabilities(_commandId);

            if (this.IsSetFilter())
            {
                if (IsFilterType(_filterType) && this.HaveFilterLocation(_locationStr))
                {
                    suggestions = this.AddSuggestion(suggestions, GenerateFilterPropertySuggestionsByFilterType(_filterType, _propertyList));
                }
            }
            else if (HaveRampCmd())
            {
                // Ramp offers the next property only when the last suggestion added reports
                // HasSelection.
                var lastSuggestion = suggestions.LastOrDefault();

                if (lastSuggestion != null && lastSuggestion.HasSelection())
                {
                    suggestions = this.AddSuggestion(suggestions, this.GeneratePropertySuggestionsFromList(this.GenerateRampProperties()));
                }
            }
            else if (suggestions.Count < 2 || capabilities[TimpCmdNouns.location].AllowMultipleProperties)
            {
                // A complete pair normally adds two suggestions, name and value, so fewer than two
                // means no pair is complete and the first property is offered. After "Gain=3" the
                // count is two, and another property is offered only if the location capability
                // allows several; the || short-circuits, so the capability is indexed only then.
                suggestions = this.AddSuggestion(suggestions, GenerateObjectPropertySuggestions(_roomModel, _commandId, _locationStr, _propertyList));
            }

            return suggestions;
        }

        /// <summary>
        /// Selects the run command and offers the callable macros, with the typed identifier
        /// selected.
        /// </summary>
        public override IEnumerable<ICmdViewModel> VisitRun_stmt(IdealCmdGrammarParser.Run_stmtContext context)
        {
            var cmdSuggestions = GenerateCommandSuggestionsAndSet(TimpCommandId.RunMacro);

            var macroSuggestions = GenerateMacroSuggestions(_roomModel, this._platform);

            // On the Small platform presets are merged into the macro list; the merge happens only
            // when both are multi-selects, so when the model has no macros and a message leaf is
            // returned, the presets are not shown.
            if (this._platform == UtahPlatforms.Small)
            {
                macroSuggestions = this.AddSuggestion(macroSuggestions, GeneratePresetSuggestions(_roomModel));
            }

            var macroIdentifier = context.IDENTIFIER();

            if (!IsErrorNode(macroIdentifier))
            {
                macroSuggestions.SetSelected(macroIdentifier.GetText());
            }

            return AddSuggestion(cmdSuggestions, macroSuggestions);
        }

        private bool HaveRampCmd()
        {
            if (this._commandId != TimpCommandId.Ramp)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Offers the crosspoint types the platform allows for the route source's routable type;
        /// with no resolved source, AudioInput is assumed. With a route type context, the first
        /// readable type token is selected.
        /// </summary>
        private IEnumerable<ICmdViewModel> GenerateCrosspointType(IdealCmdGrammarParser.Route_typeContext context)
        {
            IList<ICmdViewModel> suggestions = new List<ICmdViewModel>();

            ICmdViewModel crossPointTypeSuggestions = null;

            if (this._srcLocation.HasLocation)
            {
                crossPointTypeSuggestions = GeneratePlatformCrossPointTypes(_platform, ModelWalker.GetLocationRoutableType(_roomModel, _srcLocation));
            }
            else
            {
                crossPointTypeSuggestions = GeneratePlatformCrossPointTypes(_platform, RoutableType.AudioInput);
            }

            if (context != null)
            {
                var crossPointTypeNode = this.GetCrossPointTypeNode(context);

                if (!IsErrorNode(crossPointTypeNode))
                {
                    crossPointTypeSuggestions.SetSelected(crossPointTypeNode.Symbol.Text);
                }
            }

            return AddSuggestion(suggestions, crossPointTypeSuggestions);
        }

        /// <summary>
        /// Route parameters offer only Mute, selected when a non-blank name was typed.
        /// </summary>
        private ICmdViewModel GenerateRouteMuteProperty(UtahPlatforms _platform, string selected)
        {
            var propertypList = new List<AbstractCmdComponent>() { new PropertyLeaf("Mute") };
            var propOption = new CmdMultiSelectData();
            propOption.AddPossibilities(propertypList);

            if (!string.IsNullOrWhiteSpace(selected))
            {
                propOption.SetSelected(selected);
            }

            return propOption;
        }

        /// <summary>
        /// True when the location's id string resolves to the WFilter type.
        /// </summary>
        private bool IsFilterLocation(Utils.LocationData objLocation)
        {
            var tuple = ModelWalker.GetPropertyTypeAndInstanceOfLocation(this._roomModel, objLocation.LocationIdString);

            if (tuple != null && tuple.Item1 == typeof(WFilter))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Property list for the current state: command, location and names already used.
        /// </summary>
        private ICmdViewModel GeneratePropertySuggestions()
        {
            return GeneratePropertySuggestionsLimitByEditor(_roomModel, _commandId, _locationStr, _propertyList, true);
        }

        /// <summary>
        /// Non-Ideal editors get the location's properties minus propList. The Ideal editor ignores
        /// propList and keeps only boolean and on/off typed properties, so names already set are
        /// offered again.
        /// </summary>
        private ICmdViewModel GeneratePropertySuggestionsLimitByEditor(Model.Interfaces.IRoomResources roomModel, TimpCommandId cmdId, string locationStr, IList<string> propList, bool includeObj)
        {
            ICmdViewModel suggestion = null;

            if (CmdEditorSupported.Ideal != _editor)
            {
                suggestion = GenerateObjectPropertySuggestions(roomModel, cmdId, locationStr, propList, includeObj);
            }
            else
            {
                suggestion = GenerateObjectPropertySuggestions(roomModel, cmdId, locationStr, null, includeObj, new List<Type>() { typeof(bool), typeof(EBoolean), typeof(EOnOff), typeof(EBooleanToggle), typeof(EOnOffToggle) });
            }

            return suggestion;
        }

        /// <summary>
        /// The parameter hides the field of the same name; callers pass the field. Compares the
        /// resolved type to WFilter.
        /// </summary>
        private bool HaveFilterLocation(string _locationStr)
        {
            var locationTuple = ModelWalker.GetPropertyTypeAndInstanceOfLocation(this._roomModel, _locationStr);

            return locationTuple.Item1 == typeof(WFilter);
        }

        /// <summary>
        /// True when the location resolves to group data that reports HasData.
        /// </summary>
        protected static bool HaveGroupLocation(Model.Interfaces.IRoomResources roomModel, string locationStr)
        {
            var locationData = ModelWalker.GetLocationData(roomModel, locationStr);

            return locationData.GroupData != null && locationData.GroupData.HasData;
        }

        /// <summary>
        /// Appends each item that HasSuggestionToAdd accepts, so empty multi-selects disappear. A
        /// null list or a null or empty source returns the list unchanged, which lets a null from a
        /// refused command flow through the chain of calls.
        /// </summary>
        protected IList<ICmdViewModel> AddSuggestion(IList<ICmdViewModel> suggestionList, IEnumerable<ICmdViewModel> suggestions)
        {
            if (suggestionList != null && suggestions != null && suggestions.Count() > 0)
            {
                foreach (var suggestion in suggestions)
                {
                    if (this.HasSuggestionToAdd(suggestion))
                    {
                        suggestionList.Add(suggestion);
                    }
                }
            }

            return suggestionList;
        }

        /// <summary>
        /// Single-item form with the same rule: a null target or null item returns the target as it
        /// is.
        /// </summary>
        protected IList<ICmdViewModel> AddSuggestion(IList<ICmdViewModel> suggestionList, ICmdViewModel suggestion)
        {
            if (suggestionList != null && suggestion != null)
            {
                if (this.HasSuggestionToAdd(suggestion))
                {
                    MyDebug.WriteLine("SuggestionVisitorIdeal", "AddSuggestion", string.Format("Setting suggestion {0}", suggestion));
                    suggestionList.Add(suggestion);
                }
            }

            return suggestionList;
        }

        /// <summary>
        /// Merges instead of appending: when both arguments are multi-selects, the new
        /// possibilities join the first one; otherwise the first is returned untouched and the
        /// second discarded.
        /// </summary>
        protected ICmdViewModel AddSuggestion(ICmdViewModel suggestionList, ICmdViewModel newSuggestions)
        {
            var newSelectData = newSuggestions as CmdMultiSelectData;
            CmdMultiSelectData selectData;

            if ((selectData = suggestionList as CmdMultiSelectData) != null && newSelectData != null)
            {
                selectData.AddPossibilities(newSelectData.PossibleValues);
            }

            return suggestionList;
        }

        /// <summary>
        /// An empty multi-select has nothing to choose and is dropped; every other kind of
        /// suggestion is kept.
        /// </summary>
        private bool HasSuggestionToAdd(ICmdViewModel cmvm)
        {
            CmdMultiSelectData selectData;
            if ((selectData = cmvm as CmdMultiSelectData) != null)
            {
                return selectData.PossibleValues.Count > 0;
            }

            return true;
        }

        /// <summary>
        /// Absent optional tokens come back as null, and tokens taken during ANTLR error recovery
        /// appear as ErrorNodeImpl; both count as not typed.
        /// </summary>
        private bool IsErrorNode(ITerminalNode nodeToTest)
        {
            if (nodeToTest == null)
            {
                return true;
            }

            return nodeToTest is ErrorNodeImpl;
        }

        private string StripSemicolon(string stripee)
        {
            if (stripee.EndsWith(";"))
            {
                return stripee.Substring(0, stripee.Length - 1);
            }

            return stripee;
        }

        #region CommandSuggestions

        /// <summary>
        /// Dotted path of the location currently being completed, written by VisitLocation and read
        /// by property, filter and value visitors; empty means no path resolved.
        /// </summary>
        protected string _locationStr = string.Empty;

        /// <summary>
        /// Starts every statement: builds the list of allowed commands, and for any command other
        /// than Unknown stores it in _commandId and selects its description. A command the
        /// capabilities do not allow is reported and null is returned, so the statement's later
        /// AddSuggestion calls keep returning null.
        /// </summary>
        private IList<ICmdViewModel> GenerateCommandSuggestionsAndSet(TimpCommandId cmdId)
        {
            IList<ICmdViewModel> suggestionList = new List<ICmdViewModel>();

            if (this.IsAllowedCommand(cmdId))
            {
                ICmdViewModel suggestions = GenerateCmdSuggestions(_platform, _editor, cmdId);

                if (cmdId != TimpCommandId.Unknown)
                {
                    this._commandId = cmdId;
                    MyDebug.WriteLine("SuggestionVisitorIdeal", "GenerateCommandSuggestionsAndSet", string.Format("Setting selected to {0}", cmdId));

                    suggestions.SetSelected(cmdId.GetDescription());
                }

                return this.AddSuggestion(suggestionList, suggestions);
            }

            _errorReporter.ReportError(cmdId.GetDescription() + " is not permitted");
            return null;
        }

        /// <summary>
        /// Returns the first readable route type token, tried in the order CROSSPOINT, GATED,
        /// NONGATED, PREAEC; null when none is readable, which callers treat as not typed.
        /// </summary>
        private ITerminalNode GetCrossPointTypeNode(IdealCmdGrammarParser.Route_typeContext context)
        {
            if (context == null)
            {
                return null;
            }

            if (!IsErrorNode(context.CROSSPOINT_TOK()))
            {
                return context.CROSSPOINT_TOK();
            }
            else if (!IsErrorNode(context.GATED_TOK()))
            {
                return context.GATED_TOK();
            }
            else if (!IsErrorNode(context.NONGATED_TOK()))
            {
                return context.NONGATED_TOK();
            }
            else if (!IsErrorNode(context.PREAEC_TOK()))
            {
                return context.PREAEC_TOK();
            }

            return null;
        }

        /// <summary>
        /// Unknown passes whenever capabilities exist, so the bare command list can be offered; any
        /// command outside AllowedCommands is reported and refused.
        /// </summary>
        private bool IsAllowedCommand(TimpCommandId timpCommandId)
        {
            if (this._editorCapabilities != null)
            {
                if (this._editorCapabilities.AllowedCommands.Contains(timpCommandId) || timpCommandId == TimpCommandId.Unknown)
                {
                    return true;
                }
            }

            _errorReporter.ReportError("{0} is not allowed.", new object[] { timpCommandId.GetDescription() });
            return false;
        }

        /// <summary>
        /// Property names already used in the current statement, excluded from later property
        /// lists; null until the first name is added.
        /// </summary>
        private IList<string> _propertyList;

        /// <summary>
        /// Creates the list on first use and ignores blank names and names already present, so a
        /// repeated pair never adds a name twice.
        /// </summary>
        private void AddToPropertyList(string propertyName)
        {
            if (_propertyList == null)
            {
                _propertyList = new List<string>();
            }

            if (!_propertyList.Contains(propertyName) && !string.IsNullOrWhiteSpace(propertyName))
            {
                _propertyList.Add(propertyName);
            }
        }

        #endregion

        #region static generators

        /// <summary>
        /// Builds a fresh capability for the platform and editor, lists every allowed command as a
        /// CmdComposite and selects the entry matching the command's description.
        /// </summary>
        internal static ICmdViewModel GenerateCmdSuggestions(UtahPlatforms platform, CmdEditorSupported editor, TimpCommandId cmdId)
        {
            MyDebug.WriteLine("SuggestionVisitorIdeal", "GenerateCmdSuggestions", string.Format("Getting suggestions for {0}", cmdId));

            var selectedCommandString = cmdId.GetDescription();
            var suggestions = new List<AbstractCmdComponent>();

            var editorCapabilities = new PlatformEditorCmdCapability(platform, editor);

            foreach (var item in editorCapabilities.AllowedCommands)
            {
                suggestions.Add(new CmdComposite(item));
            }

            var compoundComponent = new CmdMultiSelectData();

            compoundComponent.AddPossibilities(suggestions);

            compoundComponent.SetSelected(selectedCommandString);

            return compoundComponent;
        }

        /// <summary>
        /// Lists the objects a filter can be set on, in this order: input groups other than
        /// RoutableType.DanteInput ones (when GroupsInSrcLocation), input resources, output groups
        /// (same flag), output resources. Returns null without a room model or when the capability
        /// is not a FilterLocationCapability.
        /// </summary>
        internal static ICmdViewModel GenerateFilterObjects(Model.Interfaces.IRoomResources roomModel, ICommandCapability cmdCap)
        {
            var locCap = cmdCap as FilterLocationCapability;

            if (roomModel == null || locCap == null)
            {
                return null;
            }

            var tmpList = new List<AbstractCmdComponent>();

            var srcRoomResources = RoutableToWChannel.GetRoomResourcesExcludingDante(roomModel);

            var componentGroupResources = RoutableToWChannel.GetComponentGroups(roomModel);

            if (locCap.GroupsInSrcLocation)
            {
                foreach (var rds in componentGroupResources)
                {
                    if (RoutableToWChannel.IsInputObj(rds))
                    {
                        if (rds.RoutableType != RoutableType.DanteInput)
                        {
                            tmpList.Add(new GroupLeaf(rds.Name));
                        }
                    }
                }
            }

            foreach (var srcRds in srcRoomResources)
            {
                if (RoutableToWChannel.IsInputObj(srcRds))
                {
                    tmpList.Add(new GroupLeaf(srcRds.Name));
                }
            }

            if (locCap.GroupsInSrcLocation)
            {
                foreach (var rds in componentGroupResources)
                {
                    if (RoutableToWChannel.IsOutputObj(rds))
                    {
                        tmpList.Add(new GroupLeaf(rds.Name));
                    }
                }
            }

            foreach (var srcRds in srcRoomResources)
            {
                if (RoutableToWChannel.IsOutputObj(srcRds))
                {
                    tmpList.Add(new GroupLeaf(srcRds.Name));
                }
            }

            var outputFilterSupportedObjs = new CmdMultiSelectData();
            outputFilterSupportedObjs.AddPossibilities(tmpList);
            return outputFilterSupportedObjs;
        }

        /// <summary>
        /// Adds items for one ordered entry only when every bit of logicalType is set in the
        /// logicalTypes mask: with a mask of 0b0110, an entry of 0b0100 passes and one of 0b1100
        /// does not. Matching components become object leaves with device data, and with
        /// includeGroups the groups of the same routable type are added to groupSuggestions.
        /// </summary>
        public void AddLogicalTypesToList(Model.Interfaces.IRoomResources roomModel, List<AbstractCmdComponent> suggestions, List<AbstractCmdComponent> groupSuggestions, LogicalComponentType logicalTypes, LogicalComponentType logicalType, RoutableType routeableType, bool includeGroups = false)
        {
            var groups = roomModel.GetAllComponentGroupsToList();

            if ((logicalTypes & logicalType) == logicalType)
            {
                suggestions.AddRange(roomModel.GetLogicalComponents(logicalType).Select(routeObj => new ObjectLeaf(routeObj.Name, GetDeviceSpecificData(_kernel, roomModel, routeObj))));

                if (includeGroups)
                {
                    groupSuggestions.AddRange(from routeObj in groups where routeObj.RoutableType == routeableType select new GroupLeaf(routeObj.Name));
                }
            }
        }

        /// <summary>
        /// Builds one multi-select of locations in _resrouceListOrder order, with all group leaves
        /// before all object leaves. Gating and Mix entries add every audio or video device
        /// resource whatever the mask, gating groups appear only when systemPoolTypes includes
        /// GatingGroup, and exclusions, when given, drop leaves by display name. Returns null
        /// without a room model.
        /// </summary>
        internal ICmdViewModel GenerateLocationInComponentOrder(Model.Interfaces.IRoomResources roomModel, LogicalComponentType logicalTypes = default(LogicalComponentType), ModelResourceType devResourceTypes = default(ModelResourceType), SystemPoolResourceType systemPoolTypes = SystemPoolResourceType.None, bool includeGroups = false, IList<string> exclusions = null)
        {
            if (roomModel == null)
            {
                return null;
            }

            var groupSuggestions = new List<AbstractCmdComponent>();
            var suggestions = new List<AbstractCmdComponent>();

            var groups = roomModel.GetAllComponentGroupsToList();

            foreach (var item in this._resrouceListOrder)
            {
                if (item.Item1 == LogicalComponentType.None)
                {
                    var theType = item.Item2;

                    switch (theType)
                    {
                        case RoutableType.Gating:

                            suggestions.AddRange(from routeObj in roomModel.GetDeviceResources(ModelResourceType.AudioDeviceResource)
                                                 select new ObjectLeaf(routeObj.Name, GetDeviceSpecificData(_kernel, roomModel, routeObj)));

                            if (includeGroups)
                            {
                                groupSuggestions.AddRange(from routeObj in groups where routeObj.RoutableType == RoutableType.Gating select new GroupLeaf(routeObj.Name));
                            }
                            break;

                        case RoutableType.Mix:

                            suggestions.AddRange(from routeObj in roomModel.GetDeviceResources(ModelResourceType.VideoDeviceResource)
                                                 select new ObjectLeaf(routeObj.Name, GetDeviceSpecificData(_kernel, roomModel, routeObj)));

                            if (includeGroups)
                            {
                                groupSuggestions.AddRange(from routeObj in groups where routeObj.RoutableType == RoutableType.Mix select new GroupLeaf(routeObj.Name));
                            }
                            break;

                        case RoutableType.GatingGroup:

                            if ((systemPoolTypes & SystemPoolResourceType.GatingGroup) == SystemPoolResourceType.GatingGroup)
                            {
                                suggestions.AddRange(from gg in roomModel.GetGatingGroups() select new ObjectLeaf(gg.Name));
                            }

                            break;
                    }
                }
                else
                {
                    AddLogicalTypesToList(roomModel, suggestions, groupSuggestions, logicalTypes, item.Item1, item.Item2, includeGroups);
                }
            }

            // Match also applies Distinct, so duplicate leaves are only removed when an exclusion
            // list is supplied.
            if (exclusions != null && exclusions.Count() > 0)
            {
                groupSuggestions = this.Match(groupSuggestions, exclusions);
                suggestions = this.Match(suggestions, exclusions);
            }

            var compoundComponent = new CmdMultiSelectData();
            MyDebug.WriteLine("SuggestionVisitorIdeal", "GenerateLocationInComponentOrder", "adding group possibilities");
            compoundComponent.AddPossibilities(groupSuggestions);
            MyDebug.WriteLine("SuggestionVisitorIdeal", "GenerateLocationInComponentOrder", "adding non group possibilities");
            compoundComponent.AddPossibilities(suggestions);
            return compoundComponent;
        }

        /// <summary>
        /// Lists channels on the given component's device: the DanteInput type takes every
        /// DanteInput or DanteDSP logical component on the same device, the DanteOutput type takes
        /// DanteOutput components on the same device and connector index. Returns the possibilities
        /// list, which DealWithSpeacialCaseProperties appends after its Connector entry.
        /// </summary>
        internal List<AbstractCmdComponent> GetDanteChannelsForAudioChannel(Model.Interfaces.IRoomResources roomModel, Model.LogicalComponent logical, LogicalComponentType logicalTypes = default(LogicalComponentType), bool includeGroups = false, IList<string> exclusions = null)
        {
            var groupSuggestions = new List<AbstractCmdComponent>();
            var suggestions = new List<AbstractCmdComponent>();

            var preAECGroupSuggestions = new List<AbstractCmdComponent>();
            var preACESuggestions = new List<AbstractCmdComponent>();

            var groups = roomModel.GetAllComponentGroupsToList();

            if ((logicalTypes & LogicalComponentType.DanteInput) == LogicalComponentType.DanteInput)
            {
                suggestions.AddRange(from routeObj in roomModel.GetLogicalComponents(LogicalComponentType.DanteInput | LogicalComponentType.DanteDSP)
                                     where routeObj.IDofDevice == logical.IDofDevice
                                     select new ObjectLeaf(routeObj.Name, GetDeviceSpecificData(_kernel, roomModel, routeObj)));

                if (includeGroups)
                {
                    groupSuggestions.AddRange(from routeObj in groups where routeObj.RoutableType == RoutableType.DanteInput select new GroupLeaf(routeObj.Name));
                }
            }

            if ((logicalTypes & LogicalComponentType.DanteOutput) == LogicalComponentType.DanteOutput)
            {
                suggestions.AddRange(from routeObj in roomModel.GetLogicalComponents(LogicalComponentType.DanteOutput)
                                     where routeObj.DeviceConnectorIndex == logical.DeviceConnectorIndex && routeObj.IDofDevice == logical.IDofDevice
                                     select new ObjectLeaf(routeObj.Name, GetDeviceSpecificData(_kernel, roomModel, routeObj)));

                if (includeGroups)
                {
                    groupSuggestions.AddRange(from routeObj in groups where routeObj.RoutableType == RoutableType.DanteOutput select new GroupLeaf(routeObj.Name));
                }
            }

            if (exclusions != null && exclusions.Count() > 0)
            {
                groupSuggestions = Match(groupSuggestions, exclusions);
                suggestions = Match(suggestions, exclusions);

                preAECGroupSuggestions = Match(groupSuggestions, exclusions);
                preACESuggestions = Match(suggestions, exclusions);
            }

            var compoundComponent = new CmdMultiSelectData();
            compoundComponent.AddPossibilities(groupSuggestions);
            compoundComponent.AddPossibilities(suggestions);

            compoundComponent.AddPossibilities(preAECGroupSuggestions);
            compoundComponent.AddPossibilities(preACESuggestions);
            return compoundComponent.PossibleValues;
        }

        /// <summary>
        /// Keeps the leaves whose DisplayName is not in exclude and removes duplicates using the
        /// leaves' own equality.
        /// </summary>
        public List<AbstractCmdComponent> Match(List<AbstractCmdComponent> suggestions, IList<string> exclude)
        {
            return suggestions.Where(s => !exclude.Contains(s.DisplayName)).Distinct().ToList();
        }

        /// <summary>
        /// Object leaf for a routable with its device name, kind and index attached.
        /// </summary>
        internal AbstractCmdComponent CreateCmdComponent(Model.Interfaces.IRoomResources roomModel, Common.Interfaces.IRoutable routeableObj)
        {
            return new ObjectLeaf(routeableObj.Name, GetDeviceSpecificData(this._kernel, roomModel, routeableObj));
        }

        /// <summary>
        /// Lists macro names as id leaves; Large and VC_X platforms add audio configuration names
        /// to the same list. With nothing to call, a message leaf replaces the list; without a room
        /// model the result is null.
        /// </summary>
        internal static ICmdViewModel GenerateMacroSuggestions(Model.Interfaces.IRoomResources roomModel, UtahPlatforms platform)
        {
            if (roomModel == null)
            {
                return null;
            }

            var idList = new List<IdLeaf>();

            foreach (var item in roomModel.Macros)
            {
                idList.Add(new IdLeaf(item.Name));
            }

            if (platform == UtahPlatforms.Large || platform == UtahPlatforms.VC_X)
            {
                var presetVals = GenerateAudioConfigSuggestions(roomModel) as CmdMultiSelectData;

                if (presetVals != null)
                {
                    foreach (var item in presetVals.PossibleValues)
                    {
                        idList.Add(new IdLeaf(item.Name));
                    }
                }
            }

            if (idList.Count > 0)
            {
                var compoundComponent = new CmdMultiSelectData();
                compoundComponent.AddPossibilities(idList);
                return compoundComponent;
            }
            else
            {
                return new MessageLeaf(Properties.Resources.NoMacrosToCall);
            }
        }

        /// <summary>
        /// One leaf per configuration of each room, carrying its name, id, room name and room key;
        /// a message leaf when there are none, null without a model.
        /// </summary>
        internal static ICmdViewModel GenerateAudioConfigSuggestions(Model.Interfaces.IRoomResources roomModel)
        {
            if (roomModel == null)
            {
                return null;
            }

            var idList = new List<AudioConfigLeaf>();

            foreach (var item in roomModel.RoomAudioConfigurations)
            {
                var roomName = roomModel.GetRoomName(item.Key);

                foreach (var preset in item.Value)
                {
                    idList.Add(new AudioConfigLeaf(preset.Name, preset.ID, roomName, item.Key));
                }
            }

            if (idList.Count > 0)
            {
                var compoundComponent = new CmdMultiSelectData();
                compoundComponent.AddPossibilities(idList);
                return compoundComponent;
            }
            else
            {
                return new MessageLeaf(Properties.Resources.NoPresetsAvailable);
            }
        }

        /// <summary>
        /// Chooses which locations follow a command. Set lists every routable location with gating
        /// groups, prefixed by the route noun unless genereateRoute is false; Enable and Disable
        /// list inputs or outputs by sourceLoc; other commands list every location with groups.
        /// Group inclusion comes from the IMultiLocCapability when cmdCap implements it, else from
        /// cmdCap itself.
        /// </summary>
        internal ICmdViewModel GenerateLocationSuggestions(Model.Interfaces.IRoomResources roomModel, TimpCommandId cmd, ICommandCapability cmdCap, bool sourceLoc = true, bool genereateRoute = true)
        {
            ICmdViewModel aMultiSelection = null;

            var multiLocCap = cmdCap as IMultiLocCapability;

            switch (cmd)
            {
                case TimpCommandId.Set:

                    CmdMultiSelectData locations = null;

                    if (genereateRoute)
                    {
                        locations = GenerateSetNouns() as CmdMultiSelectData;
                    }
                    else
                    {
                        locations = new CmdMultiSelectData();
                    }

                    MyDebug.WriteLine("SuggestionVisitorIdeal", "GenerateLocationSuggestions", "generating location in component order");
                    var suggs = GenerateLocationInComponentOrder(roomModel, _allRoutableComponentTypes, ALLDEVICERESOURCES, SystemPoolResourceType.GatingGroup, multiLocCap != null ? multiLocCap.GroupsInSrcLocation : cmdCap.GroupsInSrcLocation) as CmdMultiSelectData;
                    // GenerateLocationInComponentOrder returns a CmdMultiSelectData, so its
                    // possibilities are appended after the route noun.
                    locations.AddPossibilities(suggs.PossibleValues);

                    aMultiSelection = locations;

                    break;

                case TimpCommandId.Enable:
                case TimpCommandId.Disable:

                    if (sourceLoc)
                    {
                        aMultiSelection = GenerateLocationInComponentOrder(roomModel, ALL_LOGICAL_INPUTS, ALLDEVICERESOURCES, SystemPoolResourceType.GatingGroup, multiLocCap != null ? multiLocCap.GroupsInSrcLocation : cmdCap.GroupsInSrcLocation);
                    }
                    else
                    {
                        // On the output side, a capability without IMultiLocCapability includes
                        // groups.
                        aMultiSelection = GenerateLocationInComponentOrder(roomModel, ALL_LOGICAL_OUTPUTS, ALLDEVICERESOURCES, SystemPoolResourceType.GatingGroup, multiLocCap != null ? multiLocCap.GroupsInDestLocation : true);
                    }

                    break;

                default:
                    aMultiSelection = GenerateLocationInComponentOrder(roomModel, _allRoutableComponentTypes, ALLDEVICERESOURCES, SystemPoolResourceType.GatingGroup, true);

                    break;
            }

            return aMultiSelection;
        }

        /// <summary>
        /// Attenuation leaf for CCrosspoint, seeded from the text when one is given.
        /// </summary>
        internal static ICmdViewModel GenerateAntenuationValues(string initialValue = "")
        {
            return GenValueLeaf<decimal>(initialValue, typeof(CCrosspoint), "Attenuation");
        }

        /// <summary>
        /// One RouteTypeLeaf per crosspoint type the platform allows for that source type, added
        /// straight to PossibleValues.
        /// </summary>
        internal static ICmdViewModel GeneratePlatformCrossPointTypes(UtahPlatforms platform, RoutableType sourceRouteType)
        {
            var multiSelect = new CmdMultiSelectData();

            foreach (var crossPointType in PlatformEditorCmdCapability.GetAllowCrosspointTypes(platform, sourceRouteType))
            {
                multiSelect.PossibleValues.Add(new RouteTypeLeaf(crossPointType.ToString()));
            }

            return multiSelect;
        }

        /// <summary>
        /// EOnOff leaf for the route Mute value, OFF when nothing was typed, otherwise the typed
        /// text selected.
        /// </summary>
        internal static ICmdViewModel GenerateRouteMuteValues(string initialValue)
        {
            ICmdViewModel retVal = null;

            if (string.IsNullOrWhiteSpace(initialValue))
            {
                retVal = new EnumerationValueLeaf(typeof(EOnOff), EOnOff.OFF);
            }
            else
            {
                retVal = new EnumerationValueLeaf(typeof(EOnOff), initialValue);
            }

            return retVal;
        }

        /// <summary>
        /// Like GenerateAudioConfigSuggestions but over RoomPresets, with a fixed message when no
        /// preset exists.
        /// </summary>
        internal static ICmdViewModel GeneratePresetSuggestions(Model.Interfaces.IRoomResources roomModel)
        {
            if (roomModel == null)
            {
                return null;
            }

            var idList = new List<AudioConfigLeaf>();

            foreach (var item in roomModel.RoomPresets)
            {
                var roomName = roomModel.GetRoomName(item.Key);

                foreach (var preset in item.Value)
                {
                    idList.Add(new AudioConfigLeaf(preset.Name, preset.ID, roomName, item.Key));
                }
            }

            if (idList.Count > 0)
            {
                var cmdVals = new CmdMultiSelectData();
                cmdVals.AddPossibilities(idList);
                return cmdVals;
            }
            else
            {
                return new MessageLeaf("There are no presets to execute");
            }
        }

        internal static ICmdViewModel GenerateDelayTimingSuggestions(string initialValue = "")
        {
            return GenValueLeaf<decimal>(initialValue, typeof(CDelay), "DelayTiming");
        }

        /// <summary>
        /// Decimal leaf bounded by the constants of CMacroDelay.DelayTime, used for Wait.
        /// </summary>
        internal static ICmdViewModel GenerateDelayTimeSuggestions(string initialValue = "")
        {
            return GenValueLeaf<decimal>(initialValue, typeof(CMacroDelay), "DelayTime");
        }

        /// <summary>
        /// Unsigned 16-bit leaf for CMacroDelaySec.Delay, used for WaitSec.
        /// </summary>
        internal static ICmdViewModel GenerateDelaySecondsTimeSuggestions(string initialValue = "")
        {
            return GenValueLeaf<ushort>(initialValue, typeof(CMacroDelaySec), "Delay");
        }

        #region property object finding

        /// <summary>
        /// Lists what may follow a location: resolves it to a model type and instance, then walks
        /// the type's displayable properties. Class-typed properties become object leaves when
        /// includeObjects is true, collections expanding to one leaf per element; value properties
        /// become property leaves when their type is included, the permission check passes and the
        /// name is not in propertyList. The result is ordered by DisplayName with NaturalComparer.
        /// Null when the model or type is missing.
        /// </summary>
        internal ICmdViewModel GenerateObjectPropertySuggestions(Model.Interfaces.IRoomResources roomModel, TimpCommandId cmdId, string locationStr, IEnumerable<string> propertyList, bool includeObjects = true, IEnumerable<Type> includedPropertyTypes = null)
        {
            if (roomModel == null)
            {
                return null;
            }

            var retList = new List<AbstractCmdComponent>();

            var typeAndInstance = ModelWalker.GetPropertyTypeAndInstanceOfLocation(roomModel, locationStr);

            var objType = typeAndInstance.Item1;
            var instance = typeAndInstance.Item2;

            if (objType == null)
            {
                return null;
            }

            foreach (var info in ReflectionHelpers.GetDisplayableClassInstanceProperties(objType))
            {
                // there are some properties that we never want to show the user.
                if (ModelWalker.PropertiesToExclude.Contains(info.Name))
                {
                    continue;
                }

                if (HasHiddenAttribute(info))
                {
                    continue;
                }

                // SetRelativeNode only adjusts Gain, so every other property and object is
                // skipped.
                if (cmdId == TimpCommandId.SetRelativeNode && !info.Name.Equals("Gain"))
                {
                    continue;
                }

                if (info.PropertyType.IsClass)
                {
                    if (includeObjects)
                    {
                        // A property that is both IEnumerable and ICollection is expanded from its
                        // current value on the instance; a null value adds nothing.
                        if (typeof(System.Collections.IEnumerable).IsAssignableFrom(info.PropertyType) && typeof(System.Collections.ICollection).IsAssignableFrom(info.PropertyType))
                        {
                            ICollection collList;

                            if ((collList = info.GetValue(instance, null) as System.Collections.ICollection) != null)
                            {
                                var count = 1;

                                foreach (var colItem in collList)
                                {
                                    var collitemName = ReflectionHelpers.GetDisplayName(colItem);
                                    // Each element is named by its display name plus a 1-based
                                    // index: three elements whose display name is Filter give
                                    // Filter1, Filter2 and Filter3.
                                    retList.Add(new ObjectLeaf(collitemName + count.ToString()));
                                    ++count;
                                }
                            }
                        }
                        else
                        {
                            retList.Add(new ObjectLeaf(info));
                        }
                    }
                }
                else
                {
                    if (!InIncludedPropertyTypes(includedPropertyTypes, info))
                    {
                        continue;
                    }

                    var propName = ReflectionHelpers.GetDisplayName(info);

                    // Capabilities come from the visitor's own _commandId, not the cmdId argument;
                    // read-only properties pass only when the location noun allows them.
                    var nounCapabilities = this._editorCapabilities.GetCommandCapabilities(this._commandId);

                    if (this.IsPropertyAllowed(instance, propName, info.Name, nounCapabilities[TimpCmdNouns.location].AllowReadOnlyProperties))
                    {
                        // propertyList holds display names, so names are compared against
                        // propName, not info.Name.
                        if (propertyList != null)
                        {
                            if (!propertyList.Contains(propName))
                            {
                                retList.Add(new PropertyLeaf(info));
                            }
                        }
                        else
                        {
                            // At a group location the source and delivery channel properties are
                            // left out; this check applies only when no propertyList was given.
                            if (HaveGroupLocation(roomModel, locationStr) && (info.Name == "ChannelSourceID" || info.Name == "ChannelDeliveryID"))
                            {
                                continue;
                            }

                            MyDebug.WriteLine("SuggestionVisitorIdeal", "GenerateObjectPropertySuggestions", "adding suggestion " + info.Name);
                            retList.Add(new PropertyLeaf(info));
                        }
                    }
                }
            }

            var properties = new CmdMultiSelectData();
            MyDebug.WriteLine("SuggestionVisitorIdeal", "GenerateObjectPropertySuggestions", "adding possibilities of properties");
            properties.AddPossibilities(retList.OrderBy(o => o.DisplayName, new NaturalComparer()));

            return properties;
        }

        /// <summary>
        /// Asks the permission store for Read when read-only properties are allowed and for Write
        /// otherwise, using the id ModelWalker builds from the display name, the constant name and
        /// the parent object.
        /// </summary>
        private bool IsPropertyAllowed(object parentObject, string propertyName, string dsPropertyName, bool allowReadOnly)
        {
            var propId = ModelWalker.GetPropertyID(propertyName, dsPropertyName, new Tuple<Type, object>(parentObject.GetType(), parentObject));

            return this._propertyPermissions.IsPropertyAllowed(propId, allowReadOnly ? BasicPermissions.Read : BasicPermissions.Write);
        }

        /// <summary>
        /// No type list means no restriction; otherwise a property passes when either its display
        /// type or its declared type is in the list.
        /// </summary>
        private static bool InIncludedPropertyTypes(IEnumerable<Type> includedPropertyTypes, PropertyInfo info)
        {
            if (includedPropertyTypes == null)
            {
                return true;
            }

            var displayType = ReflectionHelpers.GetDisplayType(info);

            var query = includedPropertyTypes.Where(t => displayType == t || info.PropertyType == t);

            if (query != null && query.Any())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same walk as GenerateObjectPropertySuggestions but keeps only class properties whose
        /// type is exactly typeToSearchFor, expanded per element with the same 1-based names, and
        /// leaves them in reflection order.
        /// </summary>
        internal static ICmdViewModel GenerateObjectsOfTypeSuggestion(Model.Interfaces.IRoomResources roomModel, string locationStr, Type typeToSearchFor)
        {
            if (roomModel == null)
            {
                return null;
            }

            var retList = new List<AbstractCmdComponent>();

            var typeAndInstance = ModelWalker.GetPropertyTypeAndInstanceOfLocation(roomModel, locationStr);

            var objType = typeAndInstance.Item1;
            var instance = typeAndInstance.Item2;

            if (objType == null)
            {
                return null;
            }

            foreach (var info in ReflectionHelpers.GetDisplayableClassInstanceProperties(objType))
            {
                if (ModelWalker.PropertiesToExclude.Contains(info.Name))
                {
                    continue;
                }

                if (HasHiddenAttribute(info))
                {
                    continue;
                }

                if (info.PropertyType.IsClass && info.PropertyType == typeToSearchFor)
                {
                    if (typeof(System.Collections.IEnumerable).IsAssignableFrom(info.PropertyType) && typeof(System.Collections.ICollection).IsAssignableFrom(info.PropertyType))
                    {
                        ICollection collList;

                        if ((collList = info.GetValue(instance, null) as System.Collections.ICollection) != null)
                        {
                            var count = 1;

                            foreach (var colItem in collList)
                            {
                                var collitemName = ReflectionHelpers.GetDisplayName(colItem);
                                retList.Add(new ObjectLeaf(collitemName + count.ToString()));
                                ++count;
                            }
                        }
                    }
                    else
                    {
                        retList.Add(new ObjectLeaf(info));
                    }
                }
            }

            var properties = new CmdMultiSelectData();
            properties.AddPossibilities(retList);
            return properties;
        }

        /// <summary>
        /// A property without the UtahCmdLangAttribute is visible; one whose ControlValue includes
        /// the Hidden flag is skipped by both walkers.
        /// </summary>
        private static bool HasHiddenAttribute(PropertyInfo info)
        {
            if (default(PropertyInfo) != info)
            {
                var uia = ReflectionHelpers.GetAttribute<Common.Attributes.UtahCmdLangAttribute>(info, false);

                if (uia == null)
                {
                    return false;
                }

                return ((uia.ControlValue & Common.Attributes.UIControl.Hidden) == Common.Attributes.UIControl.Hidden);
            }

            return false;
        }

        /// <summary>
        /// Builds the value leaf for a property at a location. A filter location with a filter type
        /// goes to GenerateFilterPropertyValue; otherwise the property is reflected at the
        /// location, its display type falls back to the declared type, special-case properties get
        /// fixed choice lists, and the rest go through GenValueForType. Null when the property is
        /// not found.
        /// </summary>
        internal ICmdViewModel GeneratePropertyValue(Model.Interfaces.IRoomResources _roomModel, string _locationStr, string propertyName, string initialValue = "", CmdEditorSupported editor = CmdEditorSupported.Standard)
        {
            PropertyInfo objInfo = null;

            if (this.HaveFilterLocation(_locationStr) && _filterType != FilterTypes.None)
            {
                objInfo = GenerateFilterPropertiesByFilterType(_filterType, _propertyList).Where(propInfo => propInfo.Name == propertyName).FirstOrDefault();
                return GenerateFilterPropertyValue(_filterType, propertyName, initialValue, editor);
            }

            objInfo = ModelWalker.GetPropertyInfoAtLocation(_roomModel, _locationStr, propertyName);

            if (objInfo != null)
            {
                var displayType = ReflectionHelpers.GetDisplayType(objInfo);
                if (displayType == null)
                {
                    displayType = objInfo.PropertyType;
                }

                // The Ideal editor works with plain true/false and on/off values, so toggle enums
                // are mapped back to their base enums; this reads the visitor's _editor, while the
                // editor argument drives the toggle flag below.
                if (_editor == CmdEditorSupported.Ideal)
                {
                    if (displayType == typeof(EBooleanToggle))
                    {
                        displayType = typeof(EBoolean);
                    }
                    else if (displayType == typeof(EOnOffToggle))
                    {
                        displayType = typeof(EOnOff);
                    }
                }

                // When the property has a DS constant name, that name replaces propertyName for
                // the special-case switch and the constants lookup in GenValueForType.
                string dsConstantName = ReflectionHelpers.GetDSConstantName(objInfo);

                if (!string.IsNullOrWhiteSpace(dsConstantName))
                {
                    propertyName = dsConstantName;
                }

                var parent = ModelWalker.GetPropertyTypeAndInstanceOfLocation(_roomModel, _locationStr);

                ICmdViewModel vm = DealWithSpeacialCaseProperties(_roomModel, parent, propertyName, initialValue, editor);

                if (vm != null)
                {
                    return vm;
                }

                return GenValueForType(displayType, parent.Item1, propertyName, initialValue, SuggestionGenerator.HasTogglableAttribute(objInfo) && CmdEditorSupported.Advanced == editor);
            }

            return null;
        }

        /// <summary>
        /// Gives fixed choice lists for four property names; any other name returns null so the
        /// caller uses the generic value leaf. ChannelSourceID and ChannelDeliveryID start with a
        /// Connector entry followed by the matching device channels, and each list has the typed
        /// value selected.
        /// </summary>
        private ICmdViewModel DealWithSpeacialCaseProperties(Model.Interfaces.IRoomResources roomModel, Tuple<Type, object> parent, string propertyName, string initialValue, CmdEditorSupported editor)
        {
            LogicalComponent component = null;

            switch (propertyName)
            {
                case "ChannelSourceID":
                    List<AbstractCmdComponent> returnVal = new List<AbstractCmdComponent>();

                    returnVal.Add(new ObjectLeaf("Connector"));

                    // Channel sources are listed for WMicrophone or WStandardMicrophone parents;
                    // other parent types keep only Connector.
                    var micObj = parent.Item2 as WMicrophone;

                    if (micObj != null)
                    {
                        component = roomModel.GetLogicalComponent(micObj.Name);

                        if (component != null)
                        {
                            returnVal.AddRange(this.GetDanteChannelsForAudioChannel(roomModel, component, LogicalComponentType.DanteInput));
                        }
                    }
                    else
                    {
                        var stdMic = parent.Item2 as WStandardMicrophone;

                        if (stdMic != null)
                        {
                            component = roomModel.GetLogicalComponent(stdMic.Name);
                            returnVal.AddRange(this.GetDanteChannelsForAudioChannel(roomModel, component, LogicalComponentType.DanteInput));
                        }
                    }

                    if (returnVal.Count > 0)
                    {
                        var danteChannels = new CmdMultiSelectData();
                        danteChannels.AddPossibilities(returnVal);
                        danteChannels.SetSelected(initialValue);
                        return danteChannels;
                    }

                    return null;

                case "ChannelDeliveryID":
                    List<AbstractCmdComponent> danteOutputChannels = new List<AbstractCmdComponent>();

                    danteOutputChannels.Add(new ObjectLeaf("Connector"));

                    // Delivery channels come from a WOutput parent, matched on device and
                    // connector index.
                    var out0 = parent.Item2 as WOutput;

                    if (out0 != null)
                    {
                        component = roomModel.GetLogicalComponent(out0.Name);

                        danteOutputChannels.AddRange(this.GetDanteChannelsForAudioChannel(roomModel, component, LogicalComponentType.DanteOutput));
                    }

                    if (danteOutputChannels.Count > 0)
                    {
                        var danteChannels = new CmdMultiSelectData();
                        danteChannels.AddPossibilities(danteOutputChannels);
                        danteChannels.SetSelected(initialValue);
                        return danteChannels;
                    }

                    return null;

                // Gating group last-mic mode, chosen from a fixed Off or LastOn list.
                case "LastMic":
                    List<AbstractCmdComponent> lastMicValues = new List<AbstractCmdComponent>(this.GenereateLastMicValues(roomModel, parent.Item2 as WGatingGroupProps));

                    if (lastMicValues.Count > 0)
                    {
                        var props = new CmdMultiSelectData();
                        props.AddPossibilities(lastMicValues);
                        props.SetSelected(initialValue);
                        return props;
                    }

                    return null;

                // Maximum open mics, chosen from All or 1 to 8.
                case "MaxMics":
                    List<AbstractCmdComponent> maxMicsValues = new List<AbstractCmdComponent>(this.GenerateMaxMicsValues());

                    if (maxMicsValues.Count > 0)
                    {
                        var props = new CmdMultiSelectData();
                        props.AddPossibilities(maxMicsValues);
                        props.SetSelected(initialValue);
                        return props;
                    }

                    return null;

                default:
                    break;
            }

            return null;
        }

        /// <summary>
        /// String leaves in display order: All first, then 1 through 8.
        /// </summary>
        private IEnumerable<AbstractCmdComponent> GenerateMaxMicsValues()
        {
            return new List<AbstractCmdComponent>()
            {
                new GenericIntergalTypeLeaf<string>("All"),
                new GenericIntergalTypeLeaf<string>("1"),
                new GenericIntergalTypeLeaf<string>("2"),
                new GenericIntergalTypeLeaf<string>("3"),
                new GenericIntergalTypeLeaf<string>("4"),
                new GenericIntergalTypeLeaf<string>("5"),
                new GenericIntergalTypeLeaf<string>("6"),
                new GenericIntergalTypeLeaf<string>("7"),
                new GenericIntergalTypeLeaf<string>("8"),
            };
        }

        /// <summary>
        /// The two last-mic modes, Off and LastOn.
        /// </summary>
        private IEnumerable<AbstractCmdComponent> GenereateLastMicValues(Model.Interfaces.IRoomResources roomModel, WGatingGroupProps ggProps)
        {
            return new List<AbstractCmdComponent>() 
            {
                new GenericIntergalTypeLeaf<string>("Off"),
                new GenericIntergalTypeLeaf<string>("LastOn"),
            };
        }

        /// <summary>
        /// Builds a value leaf for a type: enums become enumeration leaves, ten numeric and boolean
        /// types become bounded value leaves through GenValueLeaf, and any other type a message
        /// naming the property and parent. A null displayType falls back to parentType; null for
        /// both gives null.
        /// </summary>
        private static ICmdViewModel GenValueForType(Type displayType, Type parentType, string propertyName, string initialValue, bool isToggleable)
        {
            ICmdViewModel genValueReturn = null;

            if (displayType == null && parentType == null)
            {
                return genValueReturn;
            }

            if (displayType == null && parentType != null)
            {
                displayType = parentType;
            }

            // Example: EOnOff with isToggleable true becomes EOnOffToggle, preselected OFF; a
            // non-toggleable EBoolean stays EBoolean with False preselected.
            if (displayType.IsEnum)
            {
                if (displayType == typeof(EOnOff) & isToggleable)
                {
                    displayType = typeof(EOnOffToggle);
                }
                else if (displayType == typeof(EBoolean) & isToggleable)
                {
                    displayType = typeof(EBooleanToggle);
                }

                var enumData = new EnumerationValueLeaf(displayType);

                MyDebug.WriteLine("SuggestionVisitorIdeal", "GenValueForType", "creating enum leaf (" + enumData.Name + ")");

                if (displayType == typeof(EOnOff))
                {
                    enumData.SelectedEnum = EOnOff.OFF;
                }
                else if (displayType == typeof(EOnOffToggle))
                {
                    enumData.SelectedEnum = EOnOffToggle.OFF;
                }
                else if (displayType == typeof(EBoolean))
                {
                    enumData.SelectedEnum = EBoolean.False;
                }
                else if (displayType == typeof(EBooleanToggle))
                {
                    enumData.SelectedEnum = EBooleanToggle.False;
                }

                // A typed value that does not select an enum member is logged and the preset
                // default kept.
                if (!string.IsNullOrWhiteSpace(initialValue))
                {
                    try
                    {
                        enumData.SetSelected(initialValue);
                    }
                    catch (ArgumentException ax)
                    {
                        LoggerService.GetLogger().Error("[SuggestionVisitorIdeal][GetValueForType] 1 Error {0} ", ax.ToString());
                    }
                    catch (Exception ax)
                    {
                        LoggerService.GetLogger().Error("[SuggestionVisitorIdeal][GetValueForType] 2 Error {0} ", ax.ToString());
                    }
                }

                genValueReturn = enumData;
            }
            else if (displayType == typeof(int))
            {
                genValueReturn = SuggestionVisitorIdeal.GenValueLeaf<int>(initialValue, parentType, propertyName);
            }
            else if (displayType == typeof(uint))
            {
                genValueReturn = SuggestionVisitorIdeal.GenValueLeaf<uint>(initialValue, parentType, propertyName);
            }
            else if (displayType == typeof(ushort))
            {
                genValueReturn = SuggestionVisitorIdeal.GenValueLeaf<ushort>(initialValue, parentType, propertyName);
            }
            else if (displayType == typeof(short))
            {
                genValueReturn = SuggestionVisitorIdeal.GenValueLeaf<short>(initialValue, parentType, propertyName);
            }
            else if (displayType == typeof(byte))
            {
                genValueReturn = SuggestionVisitorIdeal.GenValueLeaf<byte>(initialValue, parentType, propertyName);
            }
            else if (displayType == typeof(sbyte))
            {
                genValueReturn = SuggestionVisitorIdeal.GenValueLeaf<sbyte>(initialValue, parentType, propertyName);
            }
            else if (displayType == typeof(bool))
            {
                genValueReturn = SuggestionVisitorIdeal.GenValueLeaf<bool>(initialValue, parentType, propertyName);
            }
            else if (displayType == typeof(decimal))
            {
                genValueReturn = SuggestionVisitorIdeal.GenValueLeaf<decimal>(initialValue, parentType, propertyName);
            }
            else if (displayType == typeof(float))
            {
                genValueReturn = SuggestionVisitorIdeal.GenValueLeaf<float>(initialValue, parentType, propertyName);
            }
            else if (displayType == typeof(double))
            {
                genValueReturn = SuggestionVisitorIdeal.GenValueLeaf<double>(initialValue, parentType, propertyName);
            }
            else
            {
                genValueReturn = new MessageLeaf(string.Format(Properties.Resources.UnknownPropertyForObject, propertyName, parentType.Name));
            }
            return genValueReturn;
        }

        /// <summary>
        /// Builds a bounded value leaf from ModelWalker's constants for the property: default, max,
        /// min, increment, precision and id. Blank input leaves the default. "true" and "false" in
        /// any case select max and min; other text is converted, and a result outside the property
        /// range is limited by RoomrPropertyConverter. Overflow or format errors are logged and the
        /// default used.
        /// </summary>
        internal static ICmdViewModel GenValueLeaf<T>(string input, Type parentType, string propertyName)
        {
            ICmdViewModel ret = null;

            var curValue = default(T);
            {
                var constants = ModelWalker.GetPropertyConstantsFromParent<T>(parentType, propertyName);

                ret = new GenericIntergalTypeLeaf<T>(constants.Default, constants.Default, constants.Max, constants.Min, constants.Increment, constants.Precision, constants.PropertyID);

                if (!string.IsNullOrWhiteSpace(input))
                {
                    // Example: with Min 0 and Max 100, "TRUE" gives 100 and "false" gives 0, while
                    // "50" is converted and, if IsPropertyInRange accepts it, kept as is.
                    string normalizedInput = input.ToLower();

                    if (normalizedInput == "true")
                    {
                        curValue = constants.Max;
                    }
                    else if (normalizedInput == "false")
                    {
                        curValue = constants.Min;
                    }
                    else
                    {
                        try
                        {
                            curValue = Utils.StringConverters<T>.Default.Convert(input, constants.Default);

                            if (!Utils.RoomrPropertyConverter.IsPropertyInRange<T>(curValue, parentType, propertyName))
                            {
                                curValue = Utils.RoomrPropertyConverter.LimitPropertyValueWithConstraints<T>(curValue, parentType, propertyName);
                            }
                        }
                        catch (OverflowException ox)
                        {
                            LoggerService.GetLogger().Error("[SuggestionVisitorIdeal][GenvalueLeaf] 1 Error {0} ", ox.ToString());
                            curValue = constants.Default;
                        }
                        catch (FormatException fx)
                        {
                            LoggerService.GetLogger().Error("[SuggestionVisitorIdeal][GenvalueLeaf] 2 Error {0} ", fx.ToString());
                            curValue = constants.Default;
                        }
                    }

                    // The value is pushed into the leaf only for non-blank input.
                    SetVMValue<T>(ret, curValue, parentType, propertyName);
                }
            }

            return ret;
        }

        /// <summary>
        /// Stores a value into a leaf: settable value leaves take it directly, with out-of-range or
        /// wrong-type values logged and the leaf left as it was; enumeration leaves select the
        /// member matching the value's text.
        /// </summary>
        private static void SetVMValue<T1>(ICmdViewModel data, T1 numericValue, object parent, string propertyName)
        {
            EnumerationValueLeaf enumData = data as EnumerationValueLeaf;
            ISetPropertyValue numericData;

            if ((numericData = data as ISetPropertyValue) != null)
            {
                var log = LoggerService.GetLogger();

                try
                {
                    numericData.SetValue(numericValue);
                }
                catch (ArgumentOutOfRangeException)
                {
                    if (log != null)
                    {
                        log.Error("Failed to set the value of a property because of out of range value for {0} {1}", parent, propertyName);
                    }
                }
                catch (InvalidCastException)
                {
                    if (log != null)
                    {
                        log.Error("Failed to set the value of a property because of invalid cast  {0} {1}", parent, propertyName);
                    }
                }
            }
            else if (enumData != default(EnumerationValueLeaf))
            {
                var enumVal = numericValue;
                enumData.SelectedEnum = EnumDescription.ValueOf(typeof(T1), enumVal.ToString());
            }
        }

        /// <summary>
        /// Resolves the location's type first, then builds the leaf against it.
        /// </summary>
        public static ICmdViewModel GenValueLeaf<T>(string input, Model.Interfaces.IRoomResources roomModel, string locationStr, string propertyName)
        {
            var locationTuple = ModelWalker.GetPropertyTypeAndInstanceOfLocation(roomModel, locationStr);
            return GenValueLeaf<T>(input, locationTuple.Item1, propertyName);
        }

        #endregion

        #region filter getters

        /// <summary>
        /// Turns the filter type's properties into property leaves, leaving out names already in
        /// propertyList.
        /// </summary>
        internal static ICmdViewModel GenerateFilterPropertySuggestionsByFilterType(FilterTypes filterType, IEnumerable<string> propertyList)
        {
            var filterNames = new List<AbstractCmdComponent>();

            var filterPropertyList = GenerateFilterPropertiesByFilterType(filterType, propertyList);

            foreach (var fpropInfo in filterPropertyList)
            {
                if (propertyList != null)
                {
                    if (!propertyList.Contains(fpropInfo.Name))
                    {
                        filterNames.Add(new PropertyLeaf(fpropInfo));
                    }
                }
                else
                {
                    filterNames.Add(new PropertyLeaf(fpropInfo));
                }
            }

            var propOption = new CmdMultiSelectData();
            propOption.AddPossibilities(filterNames);

            return propOption;
        }

        /// <summary>
        /// Public instance properties of the class behind the filter type, minus
        /// ModelWalker.PropertiesToExclude, each listed once.
        /// </summary>
        internal static IEnumerable<PropertyInfo> GenerateFilterPropertiesByFilterType(FilterTypes filterType, IEnumerable<string> propertiesToExclude)
        {
            var retList = new List<PropertyInfo>();

            var filterType0 = SuggestionGenerator.GetFilterType(filterType);

            foreach (var filterinfo in filterType0.GetProperties(BindingFlags.Instance | BindingFlags.Public).Where(p => !ModelWalker.PropertiesToExclude.Contains(p.Name)))
            {
                if (!retList.Contains(filterinfo))
                {
                    retList.Add(filterinfo);
                }  
            }
            
            return retList;
        }

        /// <summary>
        /// Builds the value leaf for one filter property. FilterSubType and Slope exist only for
        /// LowPass, HighPass and ButtWorth filters and return null for others; gains use a
        /// non-toggle value leaf; Enable is an EBoolean leaf defaulting to False; any other name is
        /// reflected on the filter class. Null when the property is not found.
        /// </summary>
        internal static ICmdViewModel GenerateFilterPropertyValue(FilterTypes filterType, string propertyName, string initialValue, CmdEditorSupported editor = CmdEditorSupported.Standard)
        {
            ICmdViewModel vm = null;

            Type propertyType = SuggestionGenerator.GetFilterType(filterType);

            switch (propertyName)
            {
                case "FilterSubType":

                    // Blank input starts the subtype at INVALID; any text is selected by name.
                    if (filterType == FilterTypes.LowPass || filterType == FilterTypes.HighPass || filterType == FilterTypes.ButtWorth)
                    {
                        if (string.IsNullOrWhiteSpace(initialValue))
                        {
                            vm = new EnumerationValueLeaf(typeof(EHighOrLowPassType), EHighOrLowPassType.INVALID);
                        }
                        else
                        {
                            vm = new EnumerationValueLeaf(typeof(EHighOrLowPassType), initialValue);
                        }
                    }
                    break;

                case "Slope":

                    if (filterType == FilterTypes.LowPass || filterType == FilterTypes.HighPass || filterType == FilterTypes.ButtWorth)
                    {
                        // Blank input starts the slope at TwelvedBperOctave.
                        if (string.IsNullOrWhiteSpace(initialValue))
                        {
                            vm = new EnumerationValueLeaf(typeof(ENode_Slope), ENode_Slope.TwelvedBperOctave);
                        }
                        else
                        {
                            vm = new EnumerationValueLeaf(typeof(ENode_Slope), initialValue);
                        }
                    }

                    break;

                case "Gain":
                case "FilterGain":

                    PropertyInfo objInfo = null;

                    if (filterType == FilterTypes.GraphicEq || filterType == FilterTypes.Parametric)
                    {
                        objInfo = propertyType.GetProperty(propertyName);

                        if (objInfo != null)
                        {
                            vm = GenValueForType(objInfo.PropertyType, propertyType, propertyName, initialValue, false);
                        }
                    }
                    else
                    {
                        objInfo = propertyType.GetProperty(propertyName);

                        if (objInfo != null)
                        {
                            vm = GenValueForType(objInfo.PropertyType, propertyType, propertyName, initialValue, false);
                        }
                    }
                    break;

                case "Enable":
                    if (string.IsNullOrWhiteSpace(initialValue))
                    {
                        vm = new EnumerationValueLeaf(typeof(EBoolean), EBoolean.False);
                    }
                    else
                    {
                        vm = new EnumerationValueLeaf(typeof(EBoolean), initialValue);
                    }

                    break;

                default:
                    var propInfo = propertyType.GetProperty(propertyName);

                    if (propInfo != null)
                    {
                        vm = GenValueForType(propInfo.PropertyType, propertyType, propertyName, initialValue, SuggestionGenerator.HasTogglableAttribute(propInfo) && CmdEditorSupported.Advanced == editor);
                    }

                    break;
            }

            return vm;
        }

        public static bool IsFilterType(FilterTypes ft)
        {
            var filterType = ft;

            return filterType.HasFlag(ft);
        }

        /// <summary>
        /// Null-safe check that the location resolves to the WFilter type.
        /// </summary>
        public static bool IsFilterLocation(Model.Interfaces.IRoomResources roomModel, string locationStr)
        {
            var result = ModelWalker.GetPropertyTypeAndInstanceOfLocation(roomModel, locationStr);

            if (result != null)
            {
                if (typeof(WFilter) == result.Item1)
                {
                    return true;
                }
            }

            return false;
        }

        #endregion

        /// <summary>
        /// The only set noun offered is "route", unselected.
        /// </summary>
        internal static ICmdViewModel GenerateSetNouns()
        {
            var cmdNouns = new List<AbstractCmdComponent>() { new CmdNoun("route", CommandTokenType.CMDNOUN) };

            MyDebug.WriteLine("SuggestionVisitorIdeal", "GenerateSetNouns", "Generating set nouns");

            var compoundComponent = new CmdMultiSelectData();

            compoundComponent.AddPossibilities(cmdNouns);

            return compoundComponent;
        }

        /// <summary>
        /// Same single noun, with the entry matching the command's description selected.
        /// </summary>
        internal static ICmdViewModel GenerateSetNouns(TimpCommandId cmdId)
        {
            var selectedCommandNoun = cmdId.GetDescription();
            var cmdNouns = new List<AbstractCmdComponent>() { new CmdNoun("route", CommandTokenType.CMDNOUN) };

            var compoundComponent = new CmdMultiSelectData();

            compoundComponent.AddPossibilities(cmdNouns);

            compoundComponent.SetSelected(selectedCommandNoun);

            return compoundComponent;
        }

        /// <summary>
        /// Lists filter types suitable for the source: each entry of the Set filter capability's
        /// FilterFlowTypes passes when it has the InputAndOutput flag, or the OutPut flag for a
        /// source that IsOutputComponent accepts, or the Input flag for any other source. A source
        /// with RoutableType None gets an empty multi-select. Returns no suggestion at all when the
        /// capability is not an IFilterCapability.
        /// </summary>
        internal static IEnumerable<ICmdViewModel> GenerateFilterTypes(FilterTypes filterType, Model.Interfaces.IRoomResources roomModel, Utils.LocationData srcLocation, PlatformEditorCmdCapability platCap)
        {
            IList<ICmdViewModel> suggestions = new List<ICmdViewModel>();

            var srcLocationType = ModelWalker.GetLocationRoutableType(roomModel, srcLocation);

            var cap = platCap.GetCommandNounCapabilty(TimpCommandId.Set, TimpCmdNouns.filter) as IFilterCapability;

            if (cap != null)
            {
                var inputType = IsOutputComponent(srcLocationType);

                var multiResults = new List<AbstractCmdComponent>();

                foreach (var item in cap.FilterFlowTypes)
                {
                    if (RoutableType.None != srcLocationType)
                    {
                        if (item.Value.HasFlag(IOFlowType.InputAndOutput))
                        {
                            multiResults.Add(new GenericIntergalTypeLeaf<string>(item.Key.GetDescription()));
                        }
                        else if (inputType && item.Value.HasFlag(IOFlowType.OutPut))
                        {
                            multiResults.Add(new GenericIntergalTypeLeaf<string>(item.Key.GetDescription()));
                        }
                        else if (!inputType && item.Value.HasFlag(IOFlowType.Input))
                        {
                            multiResults.Add(new GenericIntergalTypeLeaf<string>(item.Key.GetDescription()));
                        }
                    }
                }

                var multiLeaf = new CmdMultiSelectData();
                multiLeaf.AddPossibilities(multiResults);
                // Selects the entry whose text is filterType's description.
                multiLeaf.SetSelected(filterType.GetDescription());

                suggestions.Add(multiLeaf);
            }

            return suggestions;
        }

        /// <summary>
        /// Routable types treated as output side when filter types are chosen; every other type
        /// counts as input side.
        /// </summary>
        private static bool IsOutputComponent(RoutableType componentType)
        {
            var result = false;

            switch (componentType)
            {
                case RoutableType.CTDReference:
                case RoutableType.AudioOutput:
                case RoutableType.SpeakerOut:
                case RoutableType.Gating:
                case RoutableType.Mix:
                case RoutableType.CTReference:
                case RoutableType.DanteOutput:
                case RoutableType.CTSpeakerOut:
                case RoutableType.Matrix:
                case RoutableType.PreHPFOutput:
                case RoutableType.Room:
                    result = true;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Two-entry property list, FilterType and Enable, with the given name selected when it is
        /// not blank.
        /// </summary>
        internal static IEnumerable<ICmdViewModel> FilterTypeEnable(string selected)
        {
            var retCompound = new List<ICmdViewModel>();

            var filterComponents = new List<AbstractCmdComponent>() { new PropertyLeaf("FilterType"), new PropertyLeaf("Enable") };

            var multi = new CmdMultiSelectData();
            multi.AddPossibilities(filterComponents);

            if (!string.IsNullOrWhiteSpace(selected))
            {
                multi.SetSelected(selected);
            }

            retCompound.Add(multi);

            return retCompound;
        }

        /// <summary>
        /// Returns device name, component kind and index for a leaf. A routable that is not a
        /// DeviceResource is traced through its physical component to the device; a device resource
        /// reports Fader for Mix and ProcBlock for Gating, and null for other resource types. Null
        /// without a kernel.
        /// </summary>
        internal Tuple<string, string, int> GetDeviceSpecificData<T>(Kernel kernel, Model.Interfaces.IRoomResources roomModel, T component) where T : Common.Interfaces.IRoutable
        {
            if (kernel == null)
            {
                return null;
            }

            Tuple<string, string, int> retVal = null;
            var index = 0;
            
            var resource = component as DeviceResource;

            if (resource == null)
            {
                var phyComp = roomModel.GetPhysicalComponent(component.PhysicalComponentID);

                index = phyComp.DeviceConnectorIndex;

                // An unknown device leaves the result null, so the leaf carries no device data.
                var device = kernel.GetDevice(phyComp.IDofDevice);

                if (device != null)
                {
                    retVal = new Tuple<string, string, int>(device.Name, this.PhysicalCompTypeToString(phyComp.PhysicalComponentType), index);
                }
            }
            else
            {
                index = resource.Index;

                if (resource.RoutableType == RoutableType.Mix)
                {
                    retVal = new Tuple<string, string, int>(this.GetDeviceName(resource.IDofDevice), "Fader", index);
                }
                else if (resource.RoutableType == RoutableType.Gating)
                {
                    retVal = new Tuple<string, string, int>(this.GetDeviceName(resource.IDofDevice), "ProcBlock", index);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Name of the device with this id, or the BADDEVICEID text when the kernel does not know
        /// it.
        /// </summary>
        private string GetDeviceName(UInt32 deviceId)
        {
            var device = this._kernel.GetDevice(deviceId);

            if (device != null)
            {
                return device.Name;
            }

            return "BADDEVICEID";
        }

        /// <summary>
        /// Maps physical component types to the kind text shown on leaves; unlisted types get a
        /// fixed fallback text.
        /// </summary>
        private string PhysicalCompTypeToString(PhysicalComponentType pt)
        {
            var retVal = string.Empty;

            switch (pt)
            {
                case PhysicalComponentType.BasicMicrophone:
                    retVal = "BasicMicrophones";
                    break;

                case PhysicalComponentType.BeamformingMic:
                    retVal = "BeamformingMics";
                    break;

                case PhysicalComponentType.CTBeamformingMics:
                    retVal = "CTBeamformingMics";
                    break;

                case PhysicalComponentType.CTSpeakerOut:
                    retVal = "CTSpeakers";
                    break;

                case PhysicalComponentType.CTDBeamformingMics:
                    retVal = "CTDBeamformingMics";
                    break;

                case PhysicalComponentType.DanteInput:
                    retVal = "DanteInput";
                    break;

                case PhysicalComponentType.DanteOutput:
                    retVal = "DanteOutput";
                    break;

                case PhysicalComponentType.MicrophoneLine:
                    retVal = "MicrophoneLine";
                    break;

                case PhysicalComponentType.Microphone:
                    retVal = "Microphone";
                    break;

                case PhysicalComponentType.Output:
                    retVal = "Output";
                    break;

                case PhysicalComponentType.OuputGR:
                    retVal = "OuputGR";
                    break;

                case PhysicalComponentType.SpeakerOutput:
                    retVal = "SpeakerOutput";
                    break;

                case PhysicalComponentType.StandardMicrophone:
                    retVal = "StandardMicrophones";
                    break;

                case PhysicalComponentType.Telco:
                    retVal = "Telco";
                    break;

                case PhysicalComponentType.USB:
                    retVal = "USB";
                    break;

                case PhysicalComponentType.VOIP:
                    retVal = "VOIP";
                    break;

                case PhysicalComponentType.XUSB:
                    retVal = "XUSB";
                    break;

                case PhysicalComponentType.DialogMicrophone:
                    retVal = "DialogMicrophone";
                    break;

                case PhysicalComponentType.Skype:
                    retVal = "Skype";
                    break;

                default:
                    retVal = "I DONT KNOW";
                    break;
            }

            return retVal;
        }

        #endregion
    }
}
