/*
 * Lets navigation payloads say whether they carry a command or a view.
 */
namespace EvleRia.Interfaces
{

    public enum EPayloadType
    {
        Command = 0,
        View = 1,
    }

    public interface ICommandPayload
    {
        EPayloadType PayloadType { get; }
    }
}
