namespace EvleRia.Enumerations
{
    /// <summary>
    /// The items loaded into the datagrid that will get selected.
    /// </summary>
    public enum ELocatorItemType
    {
        /// <summary>
        /// This denotes an "offline" item as opposed to ...
        /// </summary>
        Offline = 0,

        /// <summary>
        /// A discovered item.
        /// </summary>
        DiscoveredItem = 1,

        /// <summary>
        /// A manual item.
        /// </summary>
        Manual = 2,
    }
}
