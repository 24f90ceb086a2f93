/*
 * Offers three static entry points into command parsing, each building a fresh Processor from the
 * tokens of the command string. ParseAndSuggest asks the processor for suggestions, logs what it
 * returns, and returns null if the processor throws. ParseString only parses and hands back the
 * processor. Parse rewrites filter and zone matches first, then builds an ExpressionTree from
 * ParseString's processor to get predictions, returning null on blank input or any exception. A
 * missing error reporter is replaced with an ErrorTrace in ParseAndSuggest and ParseString.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using MacroCommandCompiler.CommandComponents;
using MacroCommandCompiler.Processors;
using MacroCommandCompiler.Utils;
using Model;
using Model.Interfaces;
using Model.Utilities;
using Slf;
using ZalviVio;


namespace MacroCommandCompiler
{
    public class SuggestionsGenerator
    {
        /// <summary>
        /// This will Package the cmd to generate, attempts to parse it and returns the generated
        /// suggestion list
        /// </summary>
        public static IEnumerable<ICmdViewModel> ParseAndSuggest(string cmd, Kernel kernel, IRoomResources roomModel, IErrorReporter errRpt = null, UtahPlatforms platform = UtahPlatforms.Touchpanel, CmdEditorSupported editor = CmdEditorSupported.Standard, MacroSubroomPair? macroSubRoomPair = null, Config config = null)
        {
            // Stays null if constructing or running the processor throws, and that null is what
            // the caller receives.
            IEnumerable<ICmdViewModel> suggestions = null;

            if (cmd == null)
            {
                // A null command is parsed as an empty one rather than rejected.
                cmd = string.Empty;
                MyDebug.WriteLine("SuggestionsGenerator", "Parse", "cmd string is empty", LogLevel.Debug);
            }
            else
            {
                MyDebug.WriteLine("SuggestionsGenerator", "Parse", "cmd string is " + cmd, LogLevel.Debug);
            }

            if (errRpt == null)
            {
                // Supplies a default reporter so the Processor is never constructed with a null
                // one.
                errRpt = new ErrorTrace();
            }

            try
            {
                var p = new Processor(kernel, roomModel, errRpt, platform, editor, macroSubRoomPair, config);
                suggestions = p.GenerateSuggestions(SuggestionsHelper.SplitBySpaceAndComma(cmd));
            }
            catch (Exception ex)
            {
                MyDebug.WriteLine("SuggestionsGenerator", "Parse", "Error " + ex.ToString(), LogLevel.Error);
            }

            int scnt = 0;
            string sdbg = string.Empty;
            if (suggestions != null)
            {
                // Enumerates the result once for the debug log before the caller does.
                foreach (var suggestion in suggestions)
                {
                    sdbg += string.Format(" {0}", suggestion);
                    scnt++;
                }
            }
            string dbg = string.Format("returning {0} suggestions: {1}", scnt, sdbg);
            MyDebug.WriteLine("SuggestionsGenerator", "Parse", dbg, LogLevel.Debug);

            return suggestions;
        }


        /// <summary>
        /// It will parse the cmd but it won't generate any suggestions
        /// </summary>
        internal static Processor ParseString(string cmd, Kernel kernel, IRoomResources roomModel, IErrorReporter errRpt = null,
            UtahPlatforms platform = UtahPlatforms.Touchpanel,
            CmdEditorSupported editor = CmdEditorSupported.Standard, MacroSubroomPair? macroSubRoomPair = null,
            Config config = null)
        {
            // Null is treated as empty here, unlike Parse, which returns null for blank input
            // before reaching this method.
            if (cmd == null)
            {
                cmd = string.Empty;
                MyDebug.WriteLine("SuggestionsGenerator", "Parse", "cmd string is empty", LogLevel.Debug);
            }
            else
            {
                MyDebug.WriteLine("SuggestionsGenerator", "Parse", "cmd string is " + cmd, LogLevel.Debug);
            }

            if (errRpt == null)
            {
                errRpt = new ErrorTrace();
            }

            // Nothing here catches exceptions, so a parse failure propagates to the caller.
            var p = new Processor(kernel, roomModel, errRpt, platform, editor, macroSubRoomPair, config);
            p.ParseCommands(SuggestionsHelper.SplitBySpaceAndComma(cmd));
            return p;
        }
        
        public static Tuple<IList<string>,string> Parse(string cmd, Kernel kernel, IRoomResources roomModel,
            IErrorReporter errRpt = null, UtahPlatforms platform = UtahPlatforms.Touchpanel,
            CmdEditorSupported editor = CmdEditorSupported.Standard, MacroSubroomPair? macroSubRoomPair = null,
            Config config = null)
        {
            // Null, empty and whitespace-only commands return null without any parsing.
            if (string.IsNullOrWhiteSpace(cmd))
            {
                return null;
            }

            try
            {
                Stopwatch timer = new Stopwatch();
                timer.Start();

                cmd = SuggestionsHelper.CheckAndChangeFilterMatch(cmd);
                // Skips the zone rewrite when the filter rewrite yields null. ParseString then
                // treats that null as an empty command.
                cmd = cmd == null ? null : SuggestionsHelper.CheckAndChangeZoneMatch(cmd);
                // ParseString runs without its own exception handling, so a parse failure lands in
                // the catch below and the method returns null.
                var tree = new ExpressionTree(ParseString(cmd, kernel, roomModel, errRpt, platform, editor, macroSubRoomPair, config));
                var result = tree.GetPredictions(cmd);

                timer.Stop();
                return result;
            }
            catch (Exception e)
            {
                MyDebug.WriteLine("SuggestionsGenerator", "Parse", "Failed To Load Suggestions", LogLevel.Debug);
                MyDebug.WriteLine("SuggestionsGenerator", "Parse", e.ToString(), LogLevel.Debug);
            }
            return null;
        }
    }
}
