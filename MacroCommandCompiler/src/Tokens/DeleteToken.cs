/*
 * Handles the delete command in the command grammar. Each word typed after it goes to ParseToken,
 * and only "route" creates a child RouteToken, which then receives every later word.
 * GetSuggestions puts the command's own suggestions first and the route suggestions after them.
 */
using System.Collections.Generic;
using Common.Converters;
using MacroCommandCompiler.CommandComponents;
using ZalviVio;

namespace MacroCommandCompiler.Tokens
{
    internal class DeleteToken : BaseToken
    {
        internal DeleteToken(string cmd, BaseToken parentToken, Processors.Processor processor) : base(cmd, parentToken,
                                                                                                     processor)
        {
            TokenMode = CommandTokenType.COMMAND;

            CommandId = TimpCommandId.TIMP_CMD_DELETE;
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
                // No route word has been parsed yet, so an empty RouteToken is built only to
                // supply the route choices that could come next.
                possibilitiesViewModel = AddSuggestion(possibilitiesViewModel, new RouteToken("", this, Processor).GetSuggestions());
            }

            return possibilitiesViewModel;
        }

        internal override bool ParseToken(string cmd)
        {
            if (ChildToken == null)
            {
                // Any word other than "route" leaves ChildToken null and still returns true, so
                // the next word is tested against "route" again.
                if (cmd == "route")
                {
                    ChildToken = new RouteToken(cmd, this, Processor);
                }
            }
            else
            {
                return ChildToken.ParseToken(cmd);
            }

            return true;
        }
    }
}
