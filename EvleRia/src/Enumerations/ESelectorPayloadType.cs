/*
 * Kinds of selector payload; NavDataObject reports None when it holds none.
 */
namespace EvleRia.Enumerations
{
    public enum ESelectorPayloadType
    {
        None = 0,
        ViewSelector,
        PanelSelector,
    }
}
