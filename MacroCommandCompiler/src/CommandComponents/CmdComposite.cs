using Common.Converters;
using ZalviVio;

namespace MacroCommandCompiler.CommandComponents
{
    /// <summary>
    /// The command word that starts a command; its text is the command's description (a query,
    /// which shares GET's value, is offered as the "query" the processor starts it on).
    /// </summary>
    public class CmdComposite : AbstractCmdComponent
    {
        public CmdComposite(TimpCommandId commandId)
            : base(commandId == TimpCommandId.TIMP_CMD_QUERY ? TimpCommandId.QUERY.GetDescription() : commandId.GetDescription(), CommandTokenType.COMMAND)
        {
            CommandId = commandId;
        }

        public TimpCommandId CommandId { get; private set; }
    }
}
