/*
 * A room reduced to a read-only display name and uint ID.
 */
namespace Common.Interfaces
{
    public interface IRoomModel
    {
        string Name { get; }
        uint ID { get; }
    }
}
