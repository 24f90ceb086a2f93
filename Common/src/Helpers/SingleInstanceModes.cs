/*
 * NotInited is 0, so a field that was never assigned reads as NotInited.
 */
namespace Common.Helpers
{
    public enum SingleInstanceModes
    {
        NotInited = 0,
        ForEveryUser = 1,
    }
}
