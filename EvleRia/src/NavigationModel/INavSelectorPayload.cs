using EvleRia.Enumerations;

namespace EvleRia.NavigationModel
{
    /// <summary>
    /// Abstract interface for building Selector Payload that is used
    /// in the NavDataObject for selecting types which derive from
    /// the INavSelector based
    /// </summary>
    public interface INavSelectorPayload
    {
        /// <summary>
        /// Property used to determine what type of Selector Payload this is
        /// </summary>
        ESelectorPayloadType SelectorPayloadType { get; }
    }
}
