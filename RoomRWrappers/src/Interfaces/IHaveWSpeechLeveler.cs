/*
 * Exposes the speech level enable flag as a settable byte.
 */
namespace RoomRWrappers.Interfaces
{
    public interface IHaveWSpeechLeveler
    {
        byte SpeechLevelEnable { get; set; }
    }
}
