/*
 * Distinguishes a panel selector header from a selectable panel item.
 */
namespace EvleRia.Enumerations
{
    public enum EPanelSelectorType
    {
        Header = 0,
        Item,
    }
}
