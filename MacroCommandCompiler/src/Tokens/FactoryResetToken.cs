using System.Collections.Generic;
using Common.Converters;
using MacroCommandCompiler.CommandComponents;
using ZalviVio;

namespace MacroCommandCompiler.Tokens
{
    /// <summary>
    /// Takes no arguments, so only the command word itself is suggested.
    /// </summary>
    internal class FactoryResetToken : BaseToken
    {
        internal FactoryResetToken(string cmd, BaseToken parentToken, Processors.Processor processor) : base(cmd, parentToken,
        processor)
        {
            TokenMode = CommandTokenType.COMMAND;

            CommandId = TimpCommandId.TIMP_CMD_FACTORY_RESET;
        }

        internal override IEnumerable<ICmdViewModel> GetSuggestions()
        {
            return GenerateCommandSuggestionsAndSet();
        }

        internal override bool ParseToken(string cmd)
        {
            //this command has no additional arguments so complete here and don't bother asking for more tokens
            return true;
        }
    }
}
