/*
 * Handles the ramp command. The first word after it becomes an ObjectToken child that takes every
 * later word. Suggestions combine the command's own with the object suggestions.
 */
using System.Collections.Generic;
using Common.Converters;
using MacroCommandCompiler.CommandComponents;
using ZalviVio;

namespace MacroCommandCompiler.Tokens
{
    internal class RampToken : BaseToken
    {
        internal RampToken(string cmd, BaseToken parentToken, Processors.Processor processor) : base(cmd, parentToken,
                                                                                                          processor)
        {
            TokenMode = CommandTokenType.COMMAND;

            CommandId = TimpCommandId.TIMP_CMD_RAMP;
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
                // No object word has been typed yet, so an empty ObjectToken is built only for its
                // suggestions, which in turn come from an empty ValueToken.
                possibilitiesViewModel = AddSuggestion(possibilitiesViewModel, new ObjectToken("", this, Processor).GetSuggestions());
            }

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
                // The child's answer is passed back, so parsing stops as soon as the object chain
                // refuses a word.
                return ChildToken.ParseToken(cmd);
            }

            return true;
        }
    }
}
