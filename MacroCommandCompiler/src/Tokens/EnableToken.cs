/*
 * Handles the enable command with the same two-way split as disable: "route" starts a RouteToken
 * child, any other first word starts an ObjectToken child, and later words pass through it. Until
 * a child exists, suggestions are the command's own, then the noun list with "route" preselected,
 * then the location choices from the command's first location noun capability.
 */
using System.Collections.Generic;
using Common.Converters;
using MacroCommandCompiler.CommandComponents;
using MacroCommandCompiler.ViewModel;
using ZalviVio;

namespace MacroCommandCompiler.Tokens
{
    internal class EnableToken : BaseToken
    {
        internal EnableToken(string cmd, BaseToken parentToken, Processors.Processor processor) : base(cmd, parentToken,
                                                                                                             processor)
        {
            TokenMode = CommandTokenType.COMMAND;

            CommandId = TimpCommandId.TIMP_CMD_ENABLE;
        }

        internal override IEnumerable<ICmdViewModel> GetSuggestions()
        {
            var possibilitiesViewModel = GenerateCommandSuggestionsAndSet();
            if (ChildToken != null)
            {
                possibilitiesViewModel = AddSuggestion(possibilitiesViewModel, ChildToken.GetSuggestions());
            }
            else
            {
                // The noun list is shown with "route" selected, because no word after the command
                // has been parsed yet.
                var routeSuggestion = GenerateSetNouns() as CmdMultiSelectData;
                routeSuggestion.SetSelected("route");

                possibilitiesViewModel = AddSuggestion(possibilitiesViewModel, routeSuggestion);

                // The location choices are built from the capability this command declares for its
                // first location noun.
                var locationSuggestions = GenerateLocationSuggestions(CommandId,
                                                                      EditorPlatform.GetCommandNounCapabilty(CommandId, TimpCmdNouns.TIMP_CMD_NOUN_LOCATION1),
                                                                      true, true);
                possibilitiesViewModel = AddSuggestion(possibilitiesViewModel, locationSuggestions);
            }
            return possibilitiesViewModel;
        }

        internal override bool ParseToken(string cmd)
        {
            if (ChildToken == null)
            {
                if (cmd == "route")
                {
                    ChildToken = new RouteToken(cmd, this, Processor);
                }
                else
                {
                    // A non-route word becomes the object name, so after one word ChildToken is
                    // never null.
                    ChildToken = new ObjectToken(cmd, this, Processor);
                }
            }
            else
            {
                // The child's answer is passed back unchanged, so parsing continues only while the
                // child accepts words.
                return ChildToken.ParseToken(cmd);
            }

            return true;
        }
    }
}
