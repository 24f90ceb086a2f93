/*
 * Builds and parses a run command that calls a macro, a preset or a camera preset, and produces
 * the editor's suggestion lists for each stage. ParseToken stores the first word after the command
 * as the run type (the Name of runCommandType) and each later word as the target (its Value). The
 * exception is the word "CameraPreset" or an existing child token: in that case every word goes to
 * a CameraPresetToken child. GetSuggestions reads that state and offers the run-type choices. It
 * then either delegates to the child or builds a target list. Macros are filtered through
 * DirectedGraph.IsAcyclic, presets come from room audio configurations, and GreenRiver presets are
 * merged in on that platform.
 */
using System.Collections.Generic;
using System.Linq;
using static Common.Utahsystem;
using MacroCommandCompiler.CommandComponents;
using MacroCommandCompiler.Processors;
using MacroCommandCompiler.Properties;
using MacroCommandCompiler.Utils;
using MacroCommandCompiler.ViewModel;
using Model;

using ZalviVio;

namespace MacroCommandCompiler.Tokens
{
    class RunToken : BaseToken
    {
        /// <summary>
        /// Name holds the run type (Macro, Preset) and Value holds the chosen macro or preset. It
        /// stays null until the first word after the command is parsed, and it stays null in the
        /// camera-preset path.
        /// </summary>
        PropertyKeyPair runCommandType;

        internal RunToken(string cmd, BaseToken parentToken, Processor processor)
            : base(cmd, parentToken, processor)
        {
            this.TokenMode = CommandTokenType.COMMAND;
            this.CommandId = TimpCommandId.RunCommand;
        }

        /// <summary>
        /// Null both before any parse and while only the run type has been given.
        /// </summary>
        internal string FuncToRun
        {
            get { return this.runCommandType?.Value; }
        }

        internal bool IsRunningPreset
        {
            get
            {
                // Case-insensitive match against the whole Preset enum name, so "preset" and
                // "PRESET" count but "CameraPreset" does not.
                if (this.runCommandType?.Name?.ToLower() == ERunCmdType.Preset.ToString().ToLower())
                {
                    return true;
                }

                return false;
            }
        }

        internal override IEnumerable<ICmdViewModel> GetSuggestions()
        {
            // The base command suggestions come first, so later AddSuggestion calls append in
            // display order: command, run type, target.
            IList<ICmdViewModel> suggestions = this.GenerateCommandSuggestionsAndSet();


            if (!string.IsNullOrWhiteSpace(this.CommandString))
            {
                // Run Command Type Suggestions
                ICmdViewModel suggestionViewModel = this.GenerateCommandTypeSuggestion(this.runCommandType?.Name);
                // When a camera-preset child exists, the type selector is forced to CameraPreset.
                // runCommandType is still null there, because ParseToken routes every word to the
                // child.
                if (this.ChildToken != null)
                {
                    suggestionViewModel.SetSelected(ERunCmdType.CameraPreset.ToString());

                    suggestions = this.AddSuggestion(suggestions, suggestionViewModel);
                    suggestions = this.AddSuggestion(suggestions, ChildToken.GetSuggestions());
                }
                else
                {
                    suggestions = this.AddSuggestion(suggestions, suggestionViewModel);
                }
            }

            // Skipped in the camera-preset path because runCommandType is never set there, so this
            // block serves only macro and preset runs.
            if (this.runCommandType != null)
            {
                // Get Function Suggestion
                var funcNames = new List<IdLeaf>();
                ICmdViewModel suggestionViewModel = null;

                if (!this.IsRunningPreset)
                {
                    // GenerateMacroSuggestions returns null when no room is loaded; replacing it
                    // with an empty list keeps the Count checks below from throwing.
                    funcNames = this.GenerateMacroSuggestions() ?? new List<IdLeaf>();
                }
                else
                {
                    funcNames = this.GeneratePresetsTimp();
                }

                // The else-if chain depends on the Count checks. A null list from
                // GenerateMacroSuggestions has already been replaced by an empty one.
                if (funcNames.Count > 0)
                {
                    var multiSelect = new CmdMultiSelectData();
                    multiSelect.AddPossibilities(funcNames);
                    suggestionViewModel = multiSelect;
                }
                else if (funcNames.Count == 0 && !string.IsNullOrEmpty(this.Processor.CallerName))
                {
                    // With no candidates but a known caller, a macro run shows a message only if
                    // there are no macros at all. If macros exist but none passes the cycle check,
                    // suggestionViewModel stays null. A preset run shows the suggestions-disabled
                    // message instead.
                    if (!IsRunningPreset)
                    {
                        if (!Processor.AvailableMacros.Any())
                        {
                            suggestionViewModel = new MessageLeaf(global::MacroCommandCompiler.Properties.Resources.NoMacrosToCall);
                        }
                    }
                    else
                    {
                        suggestionViewModel = new MessageLeaf(global::Common.Properties.Resources.SuggestionsDisabled);
                    }
                }
                else
                {
                    // Reached only with an empty list and no caller name; the same no-macros
                    // message is shown for preset runs too.
                    suggestionViewModel = new MessageLeaf(global::MacroCommandCompiler.Properties.Resources.NoMacrosToCall);
                }

                // Patch suggestions for GreenRiver preset
                if (PlatForm == UtahPlatforms.GreenRiver && IsRunningPreset)
                {
                    // The GreenRiver preset list is combined with whatever was built above, which
                    // may be a list, a message leaf or null.
                    suggestionViewModel = AddSuggestion(suggestionViewModel, GeneratePresetSuggestionsGreenRiver());
                }

                if (suggestionViewModel != null && !string.IsNullOrWhiteSpace(this.FuncToRun))
                {
                    // Re-selects the parsed target so the current choice shows as selected.
                    suggestionViewModel.SetSelected(this.FuncToRun);
                }

                suggestions = this.AddSuggestion(suggestions, suggestionViewModel);
            }

            return suggestions;
        }

        internal override bool ParseToken(string cmd)
        {
            // The literal "CameraPreset" is matched case-sensitively. Once a child exists, every
            // later word goes to it, so the run type can no longer change on this token.
            if (cmd == "CameraPreset" || ChildToken != null)
            {
                if (ChildToken == null)
                {
                    // The "CameraPreset" word itself becomes the child's command string.
                    ChildToken = new CameraPresetToken(cmd, this, Processor);
                }
                else
                {
                    var objChildToken = ChildToken as CameraPresetToken;
                    if (objChildToken != null)
                    {
                        // For the words CameraPreset, A, B, the child's RunCommandType becomes (A,
                        // null) and then gets the value B; each further word overwrites that
                        // value. Words are dropped if the child is some other token type.
                        if (objChildToken.RunCommandType == null)
                        {
                            objChildToken.RunCommandType = new PropertyKeyPair(cmd, null);
                        }
                        else
                        {
                            objChildToken.RunCommandType.Value = cmd;
                        }
                    }
                }
            }
            else
            {
                // The first word is the run type and each later word replaces the target, so the
                // words Macro, A, B end with Value B.
                if (this.runCommandType == null)
                {
                    this.runCommandType = new PropertyKeyPair(cmd, null);
                }
                else
                {
                    this.runCommandType.Value = cmd;
                }
            }


            // No word is rejected.
            return true;
        }

        private ICmdViewModel GenerateCommandTypeSuggestion(string type)
        {
            // The three choices are listed in the order Macro, Preset, CameraPreset.
            CmdMultiSelectData suggestion = new CmdMultiSelectData
            {
                PossibleValues =
                    {
                        new ValueLeaf(ERunCmdType.Macro.ToString()),
                        new ValueLeaf(ERunCmdType.Preset.ToString()),
                        new ValueLeaf(ERunCmdType.CameraPreset.ToString()),

                    }
            };
            suggestion.SetSelected(type);
            suggestion.ToolTip = "Run either a Macro or a Preset";
            return suggestion;
        }

        /// <summary>
        /// Lists the macros the caller may run. A candidate is kept only when
        /// DirectedGraph.IsAcyclic accepts the routine graph, the caller name and that candidate.
        /// The result is sorted with NaturalIdLeafComparer.
        /// </summary>
        internal List<IdLeaf> GenerateMacroSuggestions()
        {
            if (this.RoomResource == null)
            {
                // Null, not an empty list, signals that no room is loaded; GetSuggestions maps it
                // to an empty list.
                return null;
            }
            Dictionary<string, IEnumerable<string>> routines = GetRoutines();

            List<IdLeaf> retVal = new List<IdLeaf>();

            foreach (Macro macroCommand in this.Processor.AvailableMacros)
            {
                if (DirectedGraph.IsAcyclic(routines, Processor.CallerName, macroCommand.Name))
                {
                    retVal.Add(new IdLeaf(macroCommand.Name));
                    retVal.Sort(new NaturalIdLeafComparer());
                }
            }
            return retVal;
        }

        /// <summary>
        /// Preset targets come from audio configuration names, and only on Timp and Vault. Other
        /// platforms get an empty list here, and GreenRiver gets its own list in GetSuggestions.
        /// </summary>
        private List<IdLeaf> GeneratePresetsTimp()
        {
            var retVal = new List<IdLeaf>();

            // Limit to Timp & Vault boxes
            if (PlatForm == UtahPlatforms.Timp
                || PlatForm == UtahPlatforms.Vault)
            {
                var presets = new List<IdLeaf>();

                var multiSelect = GenerateAudioConfigSuggestions() as CmdMultiSelectData;
                // A MessageLeaf (no configurations) or null (no room) fails the cast and yields an
                // empty list.
                if (multiSelect == null)
                {
                    return retVal;
                }

                // Limit by room id
                Dictionary<string, IEnumerable<string>> routines = new Dictionary<string, IEnumerable<string>>();
                if (!string.IsNullOrEmpty(Processor.CallerName))
                {
                    routines.Add(Processor.CallerName, new List<string> { Processor.CallerName });
                }

                foreach (var preset in multiSelect.PossibleValues)
                {
                    // In the TimpUI editor every preset is listed without the graph check.
                    if (Editor == CmdEditorSupported.TimpUI || DirectedGraph.IsAcyclic(routines, Processor.CallerName, preset.Name))
                    {
                        presets.Add(new IdLeaf(preset.Name));

                    }
                }

                presets.Sort(new NaturalIdLeafComparer());

                retVal.AddRange(presets);
            }

            return retVal;
        }

        /// <summary>
        /// Maps each macro name to the macros it runs. When names repeat, the first macro wins, so
        /// duplicates don't make Add throw.
        /// </summary>
        private Dictionary<string, IEnumerable<string>> GetRoutines()
        {
            var retVal = new Dictionary<string, IEnumerable<string>>();

            foreach (Macro routine in this.Processor.AvailableMacros)
            {
                if (!retVal.ContainsKey(routine.Name))
                {
                    retVal.Add(routine.Name, routine.GetRunMacroCommands());
                }

            }
            return retVal;
        }

        /// <summary>
        /// Flattens every room's audio configurations into leaves carrying the name, ID, room name
        /// and room key. Callers must handle three results: null when no room is loaded, a message
        /// leaf when there are no configurations, and a multi-select otherwise.
        /// </summary>
        internal ICmdViewModel GenerateAudioConfigSuggestions()
        {
            if (this.RoomResource == null)
            {
                return null;
            }
            List<AudioConfigLeaf> configs = new List<AudioConfigLeaf>();

            foreach (var roomConfig in RoomResource.RoomAudioConfigurations)
            {
                var roomName = RoomResource.GetRoomName(roomConfig.Key);

                // Hack to aide in Library Commons adding  " - <Room Name>" to presets
                foreach (AudioConfiguration audioConfig in roomConfig.Value)
                {
                    configs.Add(new AudioConfigLeaf(audioConfig.Name, audioConfig.ID, roomName, roomConfig.Key));
                }
            }

            if (configs.Count > 0)
            {
                var multiSelect = new CmdMultiSelectData();
                multiSelect.AddPossibilities(configs);

                return multiSelect;
            }

            return new MessageLeaf(global::MacroCommandCompiler.Properties.Resources.NoPresetsAvailable);
        }

        /// <summary>
        /// Same shape as GenerateAudioConfigSuggestions, but it reads RoomPresets and uses an
        /// inline message text.
        /// </summary>
        internal ICmdViewModel GeneratePresetSuggestionsGreenRiver()
        {
            if (this.RoomResource == null)
            {
                return null;
            }
            List<AudioConfigLeaf> configs = new List<AudioConfigLeaf>();

            foreach (var roomConfig in RoomResource.RoomPresets)
            {
                var roomName = RoomResource.GetRoomName(roomConfig.Key);

                // Hack to aide in Library Commons adding  " - <Room Name>" to presets
                foreach (Preset audioConfig in roomConfig.Value)
                {
                    configs.Add(new AudioConfigLeaf(audioConfig.Name, audioConfig.ID, roomName, roomConfig.Key));
                }
            }

            if (configs.Count > 0)
            {
                var multiSelect = new CmdMultiSelectData();
                multiSelect.AddPossibilities(configs);

                return multiSelect;
            }

            return new MessageLeaf("There are no presets to execute");
        }

        /// <summary>
        /// Lazily yields each audio configuration of each room in dictionary order; RoomResource
        /// must be set before enumeration starts.
        /// </summary>
        IEnumerable<Config> GetConfigs()
        {
            foreach (var roomConfig in RoomResource.RoomAudioConfigurations)
            {
                foreach (AudioConfiguration audioConfig in roomConfig.Value)
                {
                    yield return audioConfig;
                }
            }
        }
    }
}
