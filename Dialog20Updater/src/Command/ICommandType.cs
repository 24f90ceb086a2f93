/*
 * Represents a command identifier as its single protocol byte.
 */
namespace Dialog20Updater.Command
{
    public interface ICommandType
    {
        byte GetValue();
    }
}
