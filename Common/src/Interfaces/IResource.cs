/*
 * A named item with a long ID, the element type of the resource lists.
 */
namespace Common.Interfaces
{
    public interface IResource
    {
        string Name { get; }

        long ID { get; }
    }
}
