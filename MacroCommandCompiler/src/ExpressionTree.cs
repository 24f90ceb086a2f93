using System;
using System.Collections.Generic;
using System.Linq;
using MacroCommandCompiler.Processors;
using MacroCommandCompiler.Utils;

namespace MacroCommandCompiler
{
    /// <summary>
    /// The words of a command as the processor parsed them, a token each, and what may follow
    /// them.
    /// </summary>
    internal class ExpressionTree
    {
        private readonly Processor _processor;

        internal ExpressionTree(Processor processor)
        {
            _processor = processor;
        }

        /// <summary>
        /// The words that may stand where the command ends: after a space or comma the next
        /// word, else the words that complete the one being typed (ignoring case). The second item
        /// is the text before that word, which a chosen prediction follows.
        /// </summary>
        internal Tuple<IList<string>, string> GetPredictions(string cmd)
        {
            bool completing = cmd.Length > 0 && cmd[cmd.Length - 1] != ' ' && cmd[cmd.Length - 1] != ',';
            string partial = completing ? cmd.Substring(cmd.LastIndexOfAny(new[] { ' ', ',' }) + 1) : string.Empty;
            string before = cmd.Substring(0, cmd.Length - partial.Length);

            var tail = _processor.Root?.TailSuggestions;
            IList<string> predictions = tail == null
                ? new List<string>()
                : CmdVMHelper.EnumerableICmdViewModelToStringList(tail, _processor.Platform, _processor.Editor)
                    .Where(word => word.StartsWith(partial, StringComparison.OrdinalIgnoreCase))
                    .ToList();

            return new Tuple<IList<string>, string>(predictions, before);
        }
    }
}
