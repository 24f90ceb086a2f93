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
        Configuration,
        // MacroCommandCompiler: the names its compiler and platform editors give the nouns; a
        // single location (GreenRiver's crosspoint component), a route (several locations) and a
        // filter location are the nouns above, the others have values of their own
        NONE = None,
        LOCATION = location,
        Locations = location,
        CrosspointComponent = location,
        TIMP_CMD_NOUN_LOCATION1 = location,
        MULTILOCATION = route,
        ROUTE = route,
        Route = route,
        FILTER = filterlocation,
        Filter = filterlocation,
        TIMP_CMD_NOUN_LOCATION2 = 8300,
        Properties,
        OBJECT,
        Volume,
        Audio,
        Video,
        StartState,
        StopState,
        EnableState,
        Version,
        Status
    }
}
