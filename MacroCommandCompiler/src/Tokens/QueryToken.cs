/*
 * Handles the query command. The first word after it becomes an ObjectToken child, and later words
 * pass through that child. Suggestions are the command's own, followed by the child's suggestions
 * once a child exists.
 */
using System.Collections.Generic;
using Common.Converters;
using MacroCommandCompiler.CommandComponents;
using ZalviVio;

namespace MacroCommandCompiler.Tokens
{
    internal class QueryToken : BaseToken
    {
        internal QueryToken(string cmd, BaseToken parentToken, Processors.Processor processor) : base(cmd, parentToken, processor)
        {
            TokenMode = CommandTokenType.COMMAND;

            CommandId = TimpCommandId.TIMP_CMD_QUERY;
        }

        internal override IEnumerable<ICmdViewModel> GetSuggestions()
        {
            var possibilitiesViewModel = GenerateCommandSuggestionsAndSet();
            // Before any word follows the command, ChildToken is null and null is passed in, so no
            // object suggestions are built.
            possibilitiesViewModel = AddSuggestion(possibilitiesViewModel, ChildToken?.GetSuggestions());
            return possibilitiesViewModel;
        }

        internal override bool ParseToken(string cmd)
        {
            if (ChildToken == null)
            {
                ChildToken = new ObjectToken(cmd, this, Processor);
            }
            else
            {
                return ChildToken.ParseToken(cmd);
            }

            return true;
        }
    }
}
