namespace EvleRia.Enumerations
{
    public enum ENavigationSectionType
    {
        Header = 0,     // undocumented button type for the navigation tree
        SubHeader,      // undocumented button type for the expanded navigation tree
        Item,           // actual navigation button in the navigation tree to execute an action
    }
}
