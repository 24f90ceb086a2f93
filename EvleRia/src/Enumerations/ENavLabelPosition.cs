/*
 * Positions a navigation label can take around its element, with None at zero.
 */
namespace EvleRia.Enumerations
{
    public enum ENavLabelPosition
    {
        None = 0,
        Top,
        Right,
        Bottom,
        Left,
    }
}
