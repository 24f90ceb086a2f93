namespace EvleRia.Enumerations
{
    /// <summary>
    /// Which of a channel's names the naming dialog edits: its own (facility) name or the secondary
    /// name the stack's Dante labels give it.
    /// </summary>
    public enum EChannelNameBus
    {
        Facility = 0,
        Dante = 1,
    }
}
