/*
 * Kinds of custom navigation data; NavDataObject reports None when none is attached.
 */
namespace EvleRia.Enumerations
{
    public enum ENavCustomDataType
    {
        None = 0,
        ConfigData,
    }
}
