using MacroCommandCompiler.CommandComponents;
using MacroCommandCompiler.Processors;
using ZalviVio;

namespace MacroCommandCompiler.Tokens
{
    /// <summary>
    /// Placeholder for input that matches no known command; it carries the unknown command id.
    /// </summary>
    internal class NoneToken : BaseToken
    {
        internal NoneToken(string cmd, BaseToken parentToken, Processor processor) : base(cmd, parentToken,
                                                                                                             processor)
        {
            TokenMode = CommandTokenType.NONE;

            CommandId = TimpCommandId.TIMP_CMD_UNKNOWN;
        }
    }
}
