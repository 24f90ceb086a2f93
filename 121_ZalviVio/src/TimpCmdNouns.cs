namespace ZalviVio
{
    /// <summary>
    /// Nouns keep their member-name casing, so textual matching must account for mixed case.
    /// </summary>
    public enum TimpCmdNouns
    {
        None = 0,
        route,
        location,
        filterlocation,
        Macro,
        Preset,
        Configuration
    }
}
