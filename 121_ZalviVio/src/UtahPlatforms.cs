namespace ZalviVio
{
    /// <summary>
    /// None is 0, so an unset platform value reads as None.
    /// </summary>
    public enum UtahPlatforms
    {
        None = 0,
        GreenRiver,
        Telvevan,
        Sundance,
        Ideal,
        TimpLite,
        // 051_VellaRel: the platform its file up-converter repairs a file's macros for
        UC300
    }
}
