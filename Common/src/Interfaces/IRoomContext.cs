/*
 * Names of the selected room, configuration and subroom, plus the configuration's uint ID.
 */
namespace Common.Interfaces
{
    public interface IRoomContext
    {
        string SelectedRoomName { get; }

        string SelectedConfigName { get; }

        string SelectedSubRoomName { get; }

        uint ConfigID { get; }
    }
}
