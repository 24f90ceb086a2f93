/*
 * Exposes the power amp adaptive mode enable flag as a settable byte.
 */
namespace RoomRWrappers.Interfaces
{
    public interface IHaveWPowerAmpAdaptiveMode
    {
        byte PowerAmpAdaptiveModeEnable { get; set; }
    }
}
