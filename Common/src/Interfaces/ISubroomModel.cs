/*
 * A subroom reduced to a read-only display name and uint ID.
 */
namespace Common.Interfaces
{
    public interface ISubroomModel
    {
        string Name { get; }
        uint ID { get; }
    }
}
