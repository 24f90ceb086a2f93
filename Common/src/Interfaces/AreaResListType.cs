/*
 * An internal choice between the system list at 0 and the room list at 1.
 */
namespace Common.Interfaces
{
    internal enum AreaResListType
    {
        System = 0,
        Room = 1
    }
}
