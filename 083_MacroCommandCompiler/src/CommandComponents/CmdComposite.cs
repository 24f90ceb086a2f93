using Common.Converters;
using ZalviVio;

namespace MacroCommandCompiler.CommandComponents
{
    /// <summary>
    /// The command word that starts a command; its text is the command's description.
    /// </summary>
    public class CmdComposite : AbstractCmdComponent
    {
        public CmdComposite(TimpCommandId commandId)
            : base(commandId.GetDescription(), CommandTokenType.COMMAND)
        {
            CommandId = commandId;
        }

        public TimpCommandId CommandId { get; private set; }
    }
}
