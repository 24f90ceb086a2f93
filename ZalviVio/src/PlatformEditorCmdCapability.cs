/*
 * Answers two questions for the editors: which crosspoint types may sit on a given routable type
 * of a platform, and which commands, nouns and capability objects a platform's command editor
 * offers. The crosspoint answer comes from a static per-platform table and needs no instance. The
 * command answer comes from a four-level dictionary built in the constructor, keyed by platform,
 * then editor, then command id, then noun, and ending in an ICommandCapability. Platform and
 * editor are set only in the constructor, and every instance lookup indexes that pair, so the pair
 * must exist in the table.
 */
using System.Collections.Generic;
using static Common.Utahsystem;
using RalrorelPlatforms = ZalviVio.UtahPlatforms;
using System.Linq;

namespace ZalviVio {
    /// <summary>
    /// Defines which routable types a crosspoint type can be used on.
    /// </summary>
    public struct CrosspointTypeUsableOn {
        public CrosspointType CPT;
        /// <summary>
        /// These are the routable types the CPT may be used on, and GetAllowCrosspointTypes matches
        /// the source route type against each element. The array reference is stored as given, so
        /// every entry built from TimpCrosspointTypes points at that one static array.
        /// </summary>
        public RoutableType[] UsableOn;
        /// <summary>
        /// Because the fields are public on a struct, a copy of an entry gets its own CPT value but
        /// shares the same UsableOn array.
        /// </summary>
        public CrosspointTypeUsableOn(CrosspointType cpt, RoutableType[] routableTypes) {
            CPT = cpt;
            UsableOn = routableTypes;
        }
    }

    /// <summary>
    /// Used to check the capability of all commands for a given platform.
    /// </summary>
    public class PlatformEditorCmdCapability {

        /// <summary>
        /// All route types supported by GreenRiver crossponts.
        /// </summary>
        private static readonly RoutableType[] GreenRiverCrossPointRoutableTypes = {
                                                                                      RoutableType.Well,
                                                                                      RoutableType.Filter,
                                                                                      RoutableType.Constant,
                                                                                      RoutableType.Mux,
                                                                                      RoutableType.Converge,
                                                                                      RoutableType.System,
                                                                                      RoutableType.Function,
                                                                                      RoutableType.PowerAmp,
                                                                                      RoutableType.GPIO
                                                                                  };
        /// <summary>
        /// Includes all route types.
        /// </summary>
        private static readonly RoutableType[] AllRoutableTypes = {RoutableType.Well, 
                                                                      RoutableType.Filter, 
                                                                      RoutableType.Constant,
                                                                      RoutableType.Mux,
                                                                      RoutableType.Converge,
                                                                      RoutableType.PowerAmp,
                                                                      RoutableType.System,
                                                                      RoutableType.Function,
                                                                      RoutableType.GPIO };
        /// <summary>
        /// Defines the route types supported by the Timp matrix crosspoints.
        /// </summary>
        private static readonly RoutableType[] TimpCrosspointTypes = { RoutableType.Converge, RoutableType.Mux, RoutableType.Filter, RoutableType.Well };

        /// <summary>
        /// The microphones of a Telvevan (TIMP) unit, and with them every input its matrix routes.
        /// </summary>
        private static readonly RoutableType[] TelvevanMics = { RoutableType.Microphone, RoutableType.BasicMicrophone, RoutableType.StandardMicrophone, RoutableType.DialogMicrophone, RoutableType.CTBeamFormingMicrophone };
        /// <summary>
        /// This repeats all five microphones of TelvevanMics and adds LineInput, TelcoReceive,
        /// VoipReceive, UsbReceive and DanteInput. As a result, Crosspoint is offered for all ten
        /// source types, while Gated, NonGated and PreAEC are offered only for the five
        /// microphones.
        /// </summary>
        private static readonly RoutableType[] TelvevanInputs = { RoutableType.Microphone, RoutableType.BasicMicrophone, RoutableType.StandardMicrophone, RoutableType.DialogMicrophone, RoutableType.CTBeamFormingMicrophone,
                                                                  RoutableType.LineInput, RoutableType.TelcoReceive, RoutableType.VoipReceive, RoutableType.UsbReceive, RoutableType.DanteInput };

        /// <summary>
        /// Access to the valid commands / subcommands for each editor type based on the platform being used.
        /// </summary>
        Dictionary<RalrorelPlatforms, Dictionary<CmdEditorSupported, Dictionary<TimpCommandId, Dictionary<TimpCmdNouns, ICommandCapability>>>> _cmdCaps;

        /// <summary>
        /// The current platform, defaults to None on construction.
        /// </summary>
        RalrorelPlatforms _currentPlatform;

        /// <summary>
        /// The current editor being supported, default to None on construction.
        /// </summary>
        CmdEditorSupported _currentEditor;

        /// <summary>
        /// Holds the crosspoint rules for each platform. Platforms without an entry, such as None,
        /// get an empty result from GetAllowCrosspointTypes. On GreenRiver every converter type
        /// applies only to Well, the matrix types each apply to one routable type, MeterMatrix
        /// applies to Well and Filter, and Generic1 applies to the four TimpCrosspointTypes. Ideal
        /// and TimpLite allow only Generic1.
        /// </summary>
        private static readonly Dictionary<RalrorelPlatforms, IEnumerable<CrosspointTypeUsableOn>> _allowedCrosspointsPerPlatform = new Dictionary
            <RalrorelPlatforms, IEnumerable<CrosspointTypeUsableOn>>() {
                { RalrorelPlatforms.GreenRiver, new CrosspointTypeUsableOn[] {
                    new CrosspointTypeUsableOn(CrosspointType.AesEbuToPackets, new[] {RoutableType.Well}), 
                    new CrosspointTypeUsableOn(CrosspointType.AnalogToPackets, new[] {RoutableType.Well}), 
                    new CrosspointTypeUsableOn(CrosspointType.Aes18ToPackets, new[] {RoutableType.Well}), 
                    new CrosspointTypeUsableOn(CrosspointType.Aes42ToPackets, new[] {RoutableType.Well}), 
                    new CrosspointTypeUsableOn(CrosspointType.Aoip67R, new[] {RoutableType.Well}), 
                    new CrosspointTypeUsableOn(CrosspointType.AudioAnalogPrecisionDac, new[] {RoutableType.Well}), 
                    new CrosspointTypeUsableOn(CrosspointType.AudioAnalogPrecisionAdc, new[] {RoutableType.Well}), 
                    new CrosspointTypeUsableOn(CrosspointType.AudioAnalogHighPerformanceDac, new[] {RoutableType.Well}), 
                    new CrosspointTypeUsableOn(CrosspointType.DtmfToPackets, new[] {RoutableType.Well}), 
                    new CrosspointTypeUsableOn(CrosspointType.MicLevelToPackets, new[] {RoutableType.Well}), 
                    new CrosspointTypeUsableOn(CrosspointType.PacketsToAesEbu, new[] {RoutableType.Well}), 
                    new CrosspointTypeUsableOn(CrosspointType.PacketsToAnalog, new[] {RoutableType.Well}), 
                    new CrosspointTypeUsableOn(CrosspointType.PacketsToAes18, new[] {RoutableType.Well}), 
                    new CrosspointTypeUsableOn(CrosspointType.PacketsToAes42, new[] {RoutableType.Well}), 
                    new CrosspointTypeUsableOn(CrosspointType.PacketsToDtmf, new[] {RoutableType.Well}), 
                    new CrosspointTypeUsableOn(CrosspointType.PacketsToNetmonAlert, new[] {RoutableType.Well}), 
                    new CrosspointTypeUsableOn(CrosspointType.PacketsToRds, new[] {RoutableType.Well}), 
                    new CrosspointTypeUsableOn(CrosspointType.PacketsToGpio, new[] {RoutableType.Well}), 
                    new CrosspointTypeUsableOn(CrosspointType.PacketsToXDisplay, new[] {RoutableType.Well}), 
                    new CrosspointTypeUsableOn(CrosspointType.RdsToPackets, new[] {RoutableType.Well}), 
                    new CrosspointTypeUsableOn(CrosspointType.GpioToPackets, new[] {RoutableType.Well}), 
                    new CrosspointTypeUsableOn(CrosspointType.ConvergeMatrix, new []{ RoutableType.Converge }), 
                    new CrosspointTypeUsableOn(CrosspointType.MuxMatrix, new[] {RoutableType.Mux}), 
                    new CrosspointTypeUsableOn(CrosspointType.TonegenMatrix, new[] {RoutableType.Constant}), 
                    new CrosspointTypeUsableOn(CrosspointType.SilGenMatrix, new[] {RoutableType.Constant}), 
                    new CrosspointTypeUsableOn(CrosspointType.FilterMatrix, new[] {RoutableType.Filter}), 
                    new CrosspointTypeUsableOn(CrosspointType.MeterMatrix, new[] {RoutableType.Well, RoutableType.Filter}),
                    new CrosspointTypeUsableOn(CrosspointType.Generic1, TimpCrosspointTypes)
                }},
                { RalrorelPlatforms.Ideal, new CrosspointTypeUsableOn[] {new CrosspointTypeUsableOn(CrosspointType.Generic1, 
                                                                                                TimpCrosspointTypes)} },
                { RalrorelPlatforms.TimpLite, new CrosspointTypeUsableOn[] {new CrosspointTypeUsableOn(CrosspointType.Generic1, 
                                                                                                TimpCrosspointTypes)} },
                // MacroCommandCompiler: a Telvevan (TIMP) matrix crosspoint takes any input;
                // a mic's may also be gated, non-gated or before the echo canceller
                { RalrorelPlatforms.Telvevan, new CrosspointTypeUsableOn[] {
                    new CrosspointTypeUsableOn(CrosspointType.Crosspoint, TelvevanInputs),
                    new CrosspointTypeUsableOn(CrosspointType.Gated, TelvevanMics),
                    new CrosspointTypeUsableOn(CrosspointType.NonGated, TelvevanMics),
                    new CrosspointTypeUsableOn(CrosspointType.PreAEC, TelvevanMics)
                }}
        };

        /// <summary>
        /// If no crosspoints are allowed for this platform then an empty object is returned.
        /// </summary>
        /// <param name="platform">The platform to check.</param>
        /// <param name="sourceRouteType">The route type of the source.</param>
        /// <returns>The crosspoint types usable on the source route type.</returns>
        public static IEnumerable<CrosspointType> GetAllowCrosspointTypes(RalrorelPlatforms platform, 
                                                                          RoutableType sourceRouteType) {
            // ContainsKey guards the indexer below, which would throw KeyNotFoundException for a
            // platform without an entry.
            if (_allowedCrosspointsPerPlatform.ContainsKey(platform)) {
                // Flattens the entries into one pair per usable routable type. An entry listing
                // two types, such as MeterMatrix with Well and Filter, yields two pairs, so the
                // crosspoint type can match either source.
                var routableTypes = (from cptus in _allowedCrosspointsPerPlatform[platform]
                                     from routableType in cptus.UsableOn
                                     select new {crossPointType = cptus, rt = routableType});
                // Keeps the pairs whose routable type equals the source and projects the
                // crosspoint type, in table order. For example, GreenRiver with Filter gives
                // FilterMatrix, MeterMatrix and Generic1. Telvevan with LineInput gives only
                // Crosspoint, while Telvevan with DialogMicrophone gives Crosspoint, Gated,
                // NonGated and PreAEC.
                var crossPoints = routableTypes.Where(e => e.rt == sourceRouteType).Select(e=>e.crossPointType.CPT);
                // ToArray runs the deferred query once and returns a snapshot. A source type that
                // no entry lists gives an empty array rather than null.
                if (crossPoints != null)
                    return crossPoints.ToArray();
            }
            // A platform with no table entry also gets an empty array, so callers never receive
            // null from this method.
            return new CrosspointType[0];
        }

        /// <summary>
        /// Construct with a specified platform and editor, which can also be set afterwards.
        /// </summary>
        /// <param name="platform">The platform being used.</param>
        /// <param name="editor">The editor being supported.</param>
        public PlatformEditorCmdCapability(RalrorelPlatforms platform = RalrorelPlatforms.None, CmdEditorSupported editor = CmdEditorSupported.None) {
            // Here is where the capabilities for each platform - editor are defined.
            _currentPlatform = platform;
            // The pair is not checked against _cmdCaps here, but every instance lookup needs it to
            // be present. _cmdCaps holds None with None, but has, for example, no None editor
            // under Telvevan.
            _currentEditor = editor;

            //=========================================
            // GreenRiver Capabilities
            //=========================================
            Dictionary<FilterTypes, IOFlowType> timpFilters = new Dictionary<FilterTypes, IOFlowType>() {
                {FilterTypes.AllPass, (IOFlowType.In | IOFlowType.Out)},
                {FilterTypes.HighPass, (IOFlowType.In | IOFlowType.Out)},
                {FilterTypes.LowPass, (IOFlowType.In | IOFlowType.Out)},
                {FilterTypes.HighShelving, (IOFlowType.Out)},
                {FilterTypes.LowShelving, (IOFlowType.Out)},
                {FilterTypes.Notch, (IOFlowType.In | IOFlowType.Out)},
                {FilterTypes.PEQ, (IOFlowType.In | IOFlowType.Out)},
                {FilterTypes.CDHorn, (IOFlowType.Out)},
                {FilterTypes.None, (IOFlowType.In | IOFlowType.Out)}
            };

            // This command table serves the GreenRiver macro editor and recorder and the Telvevan
            // Timp and MacroRecorder editors. Only its SET filterlocation entry carries the
            // timpFilters map; ENABLE and DISABLE use plain CmdCapabilities for location and
            // filterlocation. Each instance builds all of these tables again, so capability
            // objects are never shared between instances.
            Dictionary<TimpCommandId, Dictionary<TimpCmdNouns, ICommandCapability>> timpMacro = new Dictionary
                <TimpCommandId, Dictionary<TimpCmdNouns, ICommandCapability>>() {
                    {
                        TimpCommandId.SET, new Dictionary<TimpCmdNouns, ICommandCapability>() {
                            {TimpCmdNouns.route, new MultiLocationCapability(true, true, false, true)},
                            {TimpCmdNouns.location, new CmdCapabilities(false, true, false, false)},
                            {
                                TimpCmdNouns.filterlocation, new FilterLocationCapability(false, true, true, timpFilters)
                            }
                        }
                    },
                    {TimpCommandId.RUN, new Dictionary<TimpCmdNouns, ICommandCapability>() {{TimpCmdNouns.None, new CmdCapabilities(false, false, false, false)}}},
                    {TimpCommandId.WAIT, new Dictionary<TimpCmdNouns, ICommandCapability>() {{TimpCmdNouns.None, new CmdCapabilities(false, false, false, false)}}},
                    {TimpCommandId.DELETE, new Dictionary<TimpCmdNouns, ICommandCapability>() {{TimpCmdNouns.route, new MultiLocationCapability(true, true, false, true)}}},
                    {
                        TimpCommandId.ENABLE, new Dictionary<TimpCmdNouns, ICommandCapability>() {
                            {TimpCmdNouns.route, new MultiLocationCapability(true, true, false, true)},
                            {TimpCmdNouns.location, new CmdCapabilities(false, true, true, false)},
                            {TimpCmdNouns.filterlocation, new CmdCapabilities(false, true, true, false)}
                        }
                    },
                    {
                        TimpCommandId.DISABLE, new Dictionary<TimpCmdNouns, ICommandCapability>() {
                            {TimpCmdNouns.route, new MultiLocationCapability(true, true, false, true)},
                            {TimpCmdNouns.location, new CmdCapabilities(false, true, true, false)},
                            {TimpCmdNouns.filterlocation, new CmdCapabilities(false, true, true, false)}
                        }
                    }
            };

            // Offers RUN with Macro, Preset or Configuration, each with all four constructor
            // arguments false. GreenRiver reuses this table for its GPIO control, converge matrix
            // event and timed events editors, and Telvevan uses it for TimpGPIOControl.
            Dictionary<TimpCommandId, Dictionary<TimpCmdNouns, ICommandCapability>> timpGPIO = new Dictionary
                <TimpCommandId, Dictionary<TimpCmdNouns, ICommandCapability>>() {
                    {
                        TimpCommandId.RUN, new Dictionary<TimpCmdNouns, ICommandCapability>() {
                            {TimpCmdNouns.Macro, new CmdCapabilities(false, false, false, false)},
                            {TimpCmdNouns.Preset, new CmdCapabilities(false, false, false, false)},
                            {TimpCmdNouns.Configuration, new CmdCapabilities(false, false, false, false)}
                        }
                    }
            };

            // A status editor may only SET location or filterlocation, with all four arguments
            // false. The TimpLite equivalent, timpLiteGPIOStatus, passes true as the second and
            // fourth arguments instead.
            Dictionary<TimpCommandId, Dictionary<TimpCmdNouns, ICommandCapability>> timpGPIOStatus = new Dictionary
                <TimpCommandId, Dictionary<TimpCmdNouns, ICommandCapability>>() {
                    {
                        TimpCommandId.SET, new Dictionary<TimpCmdNouns, ICommandCapability>() {
                            {TimpCmdNouns.location, new CmdCapabilities(false, false, false, false)},
                            {TimpCmdNouns.filterlocation, new CmdCapabilities(false, false, false, false)}
                        }
                    }
            };

            // =========================================
            // TimpLite and Ideal Capabilities
            //=========================================
            // Set up the filter capabilities for TimpLite and Ideal.
            Dictionary<FilterTypes, IOFlowType> ideallnFilters = new Dictionary<FilterTypes, IOFlowType>() {
                {FilterTypes.AllPass, (IOFlowType.In | IOFlowType.Out)},
                {FilterTypes.BesselCrossover, (IOFlowType.Out)},
                {FilterTypes.ButterworthCrossover, IOFlowType.Out},
                {FilterTypes.LinkwitzRileyCrossover, IOFlowType.Out},
                {FilterTypes.HighPass, (IOFlowType.In | IOFlowType.Out)},
                {FilterTypes.LowPass, (IOFlowType.In | IOFlowType.Out)},
                {FilterTypes.HighShelving, (IOFlowType.Out)},
                {FilterTypes.LowShelving, (IOFlowType.Out)},
                {FilterTypes.Notch, (IOFlowType.In | IOFlowType.Out)},
                {FilterTypes.PEQ, (IOFlowType.In | IOFlowType.Out)},
                {FilterTypes.CDHorn, (IOFlowType.Out)},
                {FilterTypes.None, (IOFlowType.In | IOFlowType.Out)}
            };
            // Matches timpMacro for SET, RUN, WAIT and DELETE, but its SET filterlocation uses
            // ideallnFilters, which adds the Bessel, Butterworth and Linkwitz-Riley crossover
            // types marked Out only. It has no ENABLE or DISABLE and adds SETRELATIVE and RAMP on
            // location.
            Dictionary<TimpCommandId, Dictionary<TimpCmdNouns, ICommandCapability>> timpLiteMacro = new Dictionary
                <TimpCommandId, Dictionary<TimpCmdNouns, ICommandCapability>>() {
                    {
                        TimpCommandId.SET, new Dictionary<TimpCmdNouns, ICommandCapability>() {
                            {TimpCmdNouns.route, new MultiLocationCapability(true, true, false, true)},
                            {TimpCmdNouns.location, new CmdCapabilities(false, true, false, false)},
                            {TimpCmdNouns.filterlocation, new FilterLocationCapability(false, true, true, ideallnFilters)}
                        }
                    },
                    {TimpCommandId.RUN, new Dictionary<TimpCmdNouns, ICommandCapability>() {{TimpCmdNouns.None, new CmdCapabilities(false, false, false, false)}}},
                    {TimpCommandId.WAIT, new Dictionary<TimpCmdNouns, ICommandCapability>() {{TimpCmdNouns.None, new CmdCapabilities(false, false, false, false)}}},
                    {TimpCommandId.DELETE, new Dictionary<TimpCmdNouns, ICommandCapability>() {{TimpCmdNouns.route, new MultiLocationCapability(true, true, false, true)}}},
                    {TimpCommandId.SETRELATIVE, new Dictionary<TimpCmdNouns, ICommandCapability>() {{TimpCmdNouns.location, new MultiLocationCapability(false, true, false, true)}}},
                    {TimpCommandId.RAMP, new Dictionary<TimpCmdNouns, ICommandCapability>() {{TimpCmdNouns.location, new MultiLocationCapability(false, true, true, true)}}}
            };

            // Has the same commands and nouns as timpGPIO but as separate objects. TimpLite uses
            // it for both its GPIO control and converge matrix event editors.
            Dictionary<TimpCommandId, Dictionary<TimpCmdNouns, ICommandCapability>> timpLiteGPIO = new Dictionary
                <TimpCommandId, Dictionary<TimpCmdNouns, ICommandCapability>>() {
                    {
                        TimpCommandId.RUN, new Dictionary<TimpCmdNouns, ICommandCapability>() {
                            {TimpCmdNouns.Macro, new CmdCapabilities(false, false, false, false)},
                            {TimpCmdNouns.Preset, new CmdCapabilities(false, false, false, false)},
                            {TimpCmdNouns.Configuration, new CmdCapabilities(false, false, false, false)}
                        }
                    }
            };

            // Adds RESET with the None noun to the RUN entries of timpLiteGPIO. It serves only the
            // TimpLite timed events editor, whereas GreenRiver's timed events editor reuses its
            // GPIO table.
            Dictionary<TimpCommandId, Dictionary<TimpCmdNouns, ICommandCapability>> timpLiteTimed = new Dictionary
                <TimpCommandId, Dictionary<TimpCmdNouns, ICommandCapability>>() {
                    {
                        TimpCommandId.RUN, new Dictionary<TimpCmdNouns, ICommandCapability>() {
                            {TimpCmdNouns.Macro, new CmdCapabilities(false, false, false, false)},
                            {TimpCmdNouns.Preset, new CmdCapabilities(false, false, false, false)},
                            {TimpCmdNouns.Configuration, new CmdCapabilities(false, false, false, false)}
                        }
                    },
                    {
                        TimpCommandId.RESET, new Dictionary<TimpCmdNouns, ICommandCapability>() {
                            {TimpCmdNouns.None, new CmdCapabilities(false, false, false, false)}
                        }
                    }
            };

            // Unlike timpGPIOStatus, both nouns here pass true as the second and fourth
            // constructor arguments.
            Dictionary<TimpCommandId, Dictionary<TimpCmdNouns, ICommandCapability>> timpLiteGPIOStatus = new Dictionary
                <TimpCommandId, Dictionary<TimpCmdNouns, ICommandCapability>>() {
                    {
                        TimpCommandId.SET, new Dictionary<TimpCmdNouns, ICommandCapability>() {
                            {TimpCmdNouns.location, new CmdCapabilities(false, true, false, true)},
                            {TimpCmdNouns.filterlocation, new CmdCapabilities(false, true, false, true)}
                        }
                    }
            };

            // The largest table, used only by the Ideal macro editor, with fourteen commands. It
            // adds GET, QUERY, FACTORYRESET, SHUTDOWN, RESTART and RESET, lets RUN take None,
            // Preset or Configuration but not Macro, and limits ENABLE and DISABLE to route. Its
            // RAMP passes false as the third argument, where TimpLite's RAMP passes true.
            Dictionary<TimpCommandId, Dictionary<TimpCmdNouns, ICommandCapability>> idealMacro = new Dictionary
                <TimpCommandId, Dictionary<TimpCmdNouns, ICommandCapability>>() {
                    {
                        TimpCommandId.SET, new Dictionary<TimpCmdNouns, ICommandCapability>() {
                            {TimpCmdNouns.route, new MultiLocationCapability(true, true, false, true)},
                            {TimpCmdNouns.location, new CmdCapabilities(false, true, false, false)},
                            {TimpCmdNouns.filterlocation, new FilterLocationCapability(false, true, true, ideallnFilters)}
                        }
                    },
                    {TimpCommandId.GET, new Dictionary<TimpCmdNouns, ICommandCapability>() {{TimpCmdNouns.location, new CmdCapabilities(false, true, false, false)}, {TimpCmdNouns.filterlocation, new FilterLocationCapability(false, true, true, ideallnFilters)}}},
                    {
                        TimpCommandId.RUN, new Dictionary<TimpCmdNouns, ICommandCapability>() {
                            {TimpCmdNouns.None, new CmdCapabilities(false, false, false, false)},
                            {TimpCmdNouns.Preset, new CmdCapabilities(false, false, false, false)},
                            {TimpCmdNouns.Configuration, new CmdCapabilities(false, false, false, false)}
                        }
                    },
                    {TimpCommandId.WAIT, new Dictionary<TimpCmdNouns, ICommandCapability>() {{TimpCmdNouns.None, new CmdCapabilities(false, false, false, false)}}},
                    {TimpCommandId.DELETE, new Dictionary<TimpCmdNouns, ICommandCapability>() {{TimpCmdNouns.route, new MultiLocationCapability(true, true, false, true)}}},
                    {TimpCommandId.ENABLE, new Dictionary<TimpCmdNouns, ICommandCapability>() {{TimpCmdNouns.route, new MultiLocationCapability(true, true, false, true)}}},
                    {TimpCommandId.DISABLE, new Dictionary<TimpCmdNouns, ICommandCapability>() {{TimpCmdNouns.route, new MultiLocationCapability(true, true, false, true)}}},
                    {TimpCommandId.QUERY, new Dictionary<TimpCmdNouns, ICommandCapability>() {{TimpCmdNouns.route, new MultiLocationCapability(true, true, true, true)}, {TimpCmdNouns.location, new CmdCapabilities(false, true, true, false)}, {TimpCmdNouns.filterlocation, new CmdCapabilities(false, true, true, false)}}},
                    {TimpCommandId.FACTORYRESET, new Dictionary<TimpCmdNouns, ICommandCapability>() {{TimpCmdNouns.None, new CmdCapabilities(false, false, false, false)}}},
                    {TimpCommandId.SHUTDOWN, new Dictionary<TimpCmdNouns, ICommandCapability>() {{TimpCmdNouns.None, new CmdCapabilities(false, false, false, false)}}},
                    {TimpCommandId.RESTART, new Dictionary<TimpCmdNouns, ICommandCapability>() {{TimpCmdNouns.None, new CmdCapabilities(false, false, false, false)}}},
                    {
                        TimpCommandId.RESET, new Dictionary<TimpCmdNouns, ICommandCapability>() {
                            {TimpCmdNouns.None, new CmdCapabilities(false, false, false, false)}
                        }
                    },
                    {TimpCommandId.SETRELATIVE, new Dictionary<TimpCmdNouns, ICommandCapability>() {{TimpCmdNouns.location, new MultiLocationCapability(false, true, false, true)}}},
                    {TimpCommandId.RAMP, new Dictionary<TimpCmdNouns, ICommandCapability>() {{TimpCmdNouns.location, new MultiLocationCapability(false, true, false, true)}}}
            };

            // No commands are available when no editor is selected.
            Dictionary<TimpCommandId, Dictionary<TimpCmdNouns, ICommandCapability>> nmSettings = new Dictionary
                <TimpCommandId, Dictionary<TimpCmdNouns, ICommandCapability>>();


            // Maps each platform and editor to a command table. GreenRiver, None, Ideal and
            // TimpLite map the None editor to the empty nmSettings, so CommandCount is 0 for that
            // editor. Ideal has only None and MacroEditor. Telvevan has no None entry, and its
            // four editors reuse the same timpMacro, timpGPIO and timpGPIOStatus objects that
            // GreenRiver uses.
            _cmdCaps = new Dictionary<RalrorelPlatforms, Dictionary<CmdEditorSupported, Dictionary<TimpCommandId, Dictionary<TimpCmdNouns, ICommandCapability>>>>() {
                {RalrorelPlatforms.GreenRiver, new Dictionary<CmdEditorSupported,Dictionary<TimpCommandId,Dictionary<TimpCmdNouns,ICommandCapability>>>() {
                    { CmdEditorSupported.None, nmSettings}, 
                    { CmdEditorSupported.MacroEditor, timpMacro },
                    { CmdEditorSupported.MacroRecorder, timpMacro }, // Green River Macro recorder same as the macro editor.
                    { CmdEditorSupported.GPIOControlEditor, timpGPIO },
                    { CmdEditorSupported.GPIOStatusEditor, timpGPIOStatus },
                    { CmdEditorSupported.ConvergeMatrixEventEditor, timpGPIO }, // Green River Converge Matrix editor same as GPIO control.
                    { CmdEditorSupported.TimedEventsEditor, timpGPIO } // Green River Timed Events editor same as GPIO control.
                } },
                { RalrorelPlatforms.None, new Dictionary<CmdEditorSupported, Dictionary<TimpCommandId, Dictionary<TimpCmdNouns, ICommandCapability>>>() { { CmdEditorSupported.None, nmSettings} } },
                { RalrorelPlatforms.Ideal, new Dictionary<CmdEditorSupported, Dictionary<TimpCommandId, Dictionary<TimpCmdNouns, ICommandCapability>>>() { 
                    { CmdEditorSupported.None, nmSettings}, 
                    { CmdEditorSupported.MacroEditor, idealMacro }
                } },
                { RalrorelPlatforms.TimpLite, new Dictionary<CmdEditorSupported, Dictionary<TimpCommandId, Dictionary<TimpCmdNouns, ICommandCapability>>>() {
                    { CmdEditorSupported.None, nmSettings}, 
                    { CmdEditorSupported.MacroEditor, timpLiteMacro },
                    { CmdEditorSupported.MacroRecorder, timpLiteMacro },
                    { CmdEditorSupported.GPIOControlEditor, timpLiteGPIO },
                    { CmdEditorSupported.GPIOStatusEditor, timpLiteGPIOStatus },
                    { CmdEditorSupported.ConvergeMatrixEventEditor, timpLiteGPIO }, // Converge matrix has the same command/noun capabilities as GPIO control.
                    { CmdEditorSupported.TimedEventsEditor, timpLiteTimed }
                } },
                // MacroCommandCompiler: the Telvevan (TIMP) editors whose commands its command
                // editor rebuilds from the chosen words take the TIMP tables above
                { RalrorelPlatforms.Telvevan, new Dictionary<CmdEditorSupported, Dictionary<TimpCommandId, Dictionary<TimpCmdNouns, ICommandCapability>>>() {
                    { CmdEditorSupported.Timp, timpMacro },
                    { CmdEditorSupported.MacroRecorder, timpMacro },
                    { CmdEditorSupported.TimpGPIOControl, timpGPIO },
                    { CmdEditorSupported.TimpGPIOStatus, timpGPIOStatus }
                } }
            };
        }

        /// <summary>
        /// Returns the current platform.
        /// </summary>
        public RalrorelPlatforms Platform { get { return _currentPlatform; } }
        /// <summary>
        /// Returns the current editor.
        /// </summary>
        public CmdEditorSupported Editor { get { return _currentEditor; } }

        /// <summary>
        /// Gets all commands available for the current platform and editor.
        /// </summary>
        public IEnumerable<TimpCommandId> AllowedCommands { get {
            // Uses two indexers, so a platform or editor missing from _cmdCaps throws
            // KeyNotFoundException. ToList copies the keys, so the result does not follow later
            // changes. For example, TimpLite with TimedEventsEditor gives RUN and RESET.
            return (from kvp in _cmdCaps[_currentPlatform][_currentEditor] select kvp.Key).ToList(); } }

        /// <summary>
        /// Gets all commands available for the current platform and editor.
        /// </summary>
        public IEnumerable<TimpCommandId> AllowedSubCommands { get {
            // Returns the same command ids as AllowedCommands. The nouns of one command come from
            // GetCommandCapabilities instead.
            return (from kvp in _cmdCaps[_currentPlatform][_currentEditor] select kvp.Key).ToList(); } }

        /// <summary>
        /// Gets the number of commands available for the current platform and editor.
        /// </summary>
        public int CommandCount { get { return _cmdCaps[_currentPlatform][_currentEditor].Keys.Count; } }

        /// <summary>
        /// Returns the noun capabilities of each command for the current platform and editor.
        /// </summary>
        /// <param name="cmdId">The command to look up.</param>
        /// <returns>The noun capabilities, or null if the command is not supported.</returns>
        public Dictionary<TimpCmdNouns, ICommandCapability> GetCommandCapabilities(TimpCommandId cmdId) {
            // ContainsKey avoids a throw for an unsupported command, but the platform and editor
            // indexers still throw if that pair is absent.
            if(_cmdCaps[_currentPlatform][_currentEditor].ContainsKey(cmdId)) {
                // Returns the live inner dictionary, not a copy. A caller that changes it changes
                // what this instance reports afterwards for every editor sharing that table.
                return _cmdCaps[_currentPlatform][_currentEditor][cmdId];
            }
            // Null, not an empty dictionary, marks an unsupported command, and
            // GetCommandNounCapabilty relies on that.
            return null;
        }

        /// <summary>
        /// Gets the noun capability for a specific command.
        /// </summary>
        /// <param name="cmdId">The command to look up.</param>
        /// <param name="noun">The noun of the command.</param>
        /// <returns>The capability, or null if not supported.</returns>
        public ICommandCapability GetCommandNounCapabilty(TimpCommandId cmdId, TimpCmdNouns noun) {
            // Delegates the platform, editor and command lookup, so it throws in the same way when
            // the platform and editor pair is missing.
            var cmdCaps = GetCommandCapabilities(cmdId);
            // A null result means the current editor does not offer this command.
            if (cmdCaps != null) {
                // For example, TimpLite MacroEditor with SET and filterlocation returns the
                // FilterLocationCapability built from ideallnFilters. RUN with route finds RUN,
                // but RUN has only the None noun, so it falls through to null.
                if (cmdCaps.ContainsKey(noun)) {
                    return cmdCaps[noun];
                }
            }
            // Null covers both an unknown command and a known command without this noun.
            return null;
        }
    }
}
