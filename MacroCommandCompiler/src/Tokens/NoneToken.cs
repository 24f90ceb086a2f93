/*
 * Stands for a command word that is not recognised. Its mode is NONE and its command id is
 * unknown, so it offers nothing and refuses every later word, which ends parsing at it.
 */
using System.Collections.Generic;
using MacroCommandCompiler.CommandComponents;
using MacroCommandCompiler.Processors;
using ZalviVio;

namespace MacroCommandCompiler.Tokens
{
    internal class NoneToken : BaseToken
    {
        internal NoneToken(string cmd, BaseToken parentToken, Processor processor) : base(cmd, parentToken,
                                                                                                             processor)
        {
            TokenMode = CommandTokenType.NONE;

            CommandId = TimpCommandId.TIMP_CMD_UNKNOWN;
        }

        /// <summary>
        /// An unknown command has nothing to suggest.
        /// </summary>
        internal override IEnumerable<ICmdViewModel> GetSuggestions()
        {
            // Returns a new empty list rather than null, so callers can enumerate the result
            // without a null check.
            return new List<ICmdViewModel>();
        }

        /// <summary>
        /// No word can follow an unknown command.
        /// </summary>
        internal override bool ParseToken(string cmd)
        {
            return false;
        }
    }
}
