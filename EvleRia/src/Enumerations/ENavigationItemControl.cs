/*
 * How a navigation item is drawn; NavigationData defaults to Default.
 */
namespace EvleRia.Enumerations
{
    public enum ENavigationItemControl
    {
        Default = 0,
        CheckBox,
        RadioButton,
    }
}
