/*
 * Horizontal or vertical orientation, numbered 0 and 1.
 */
namespace PropertyChannels.View
{
    public enum enumOrientation
    {
        Horizontal = 0,
        Vertical = 1
    }
}
