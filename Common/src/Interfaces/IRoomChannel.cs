/*
 * A named channel whose selection can be read and set, as the room channel lists hold.
 */
namespace Common.Interfaces
{
    public interface IRoomChannel
    {
        string Name { get; }

        bool IsSelected { get; set; }
    }
}
